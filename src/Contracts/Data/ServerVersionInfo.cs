/*
 * Describes a server's version and upgrade options, and compares two servers by parsing their
 * server_version strings into Version objects.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public class ServerVersionInfo
    {
        [DataMember]
        public string server_version;
        [DataMember]
        public string upgrade_version;
        [DataMember]
        public string alternative_client_dl_uri;
        [DataMember]
        public bool upgrade_optional;
        [DataMember]
        public bool cloud_server;

        /// <summary>
        /// These initial values apply only to objects built with new; DataContractSerializer does
        /// not run field initializers, so a deserialized instance lacking these members reads 0.
        /// </summary>
        [DataMember]
        public int protocol_version = -1;
        [DataMember]
        public int feature_version = -1;
        [DataMember]
        public int serializer_version = 40001;

        public Version ToVersion()
        {
            Version v;
            // A null, empty or malformed server_version yields null instead of throwing.
            if (!Version.TryParse(server_version, out v))
                return null;

            return v;
        }
        /// <summary>
        /// Performs a 4-way comparison and returns 
        /// whether ``this'' version is the greater version than ``other''.
        /// </summary>
        public bool IsLater(ServerVersionInfo other)
        {
            Version me = this.ToVersion();
            Version them = other.ToVersion();

            // Returns false when this version cannot be parsed. If only other's version fails to
            // parse, Version.CompareTo(null) is positive and the result is true. Components
            // compare numerically, so 3.10 is later than 3.2. other must be non-null.
            return me != null && me.CompareTo(them) > 0;
        }
    }
}

/*
 * Defines two serializable contracts for file servers. One holds the outcome of editing a server:
 * whether it was being created, its ids, both auth keys and the master public key. The other
 * describes a stored server: its addresses, name, default store, last hello time, keys and public
 * key. Every member is a public field marked DataMember, so each one is part of the serialized
 * form.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public class EditFileServerResult
    {
        [DataMember]
        public bool creating;

        [DataMember]
        public bool able_to_communicate_sync_rules;

        [DataMember]
        public Guid server_id;

        [DataMember]
        public long store_id;

        [DataMember]
        public string incoming_auth_key;

        [DataMember]
        public string outgoing_auth_key;

        [DataMember]
        public byte[] master_public_key;
    }

    [DataContract]
    public class FileServerInfo
    {
        [DataMember]
        public int id;

        [DataMember]
        public string address;

        [DataMember]
        public string local_address;

        [DataMember]
        public string server_name;

        [DataMember]
        public Guid guid;

        [DataMember]
        public bool active;

        [DataMember]
        public long default_store_id;

        [DataMember]
        public string default_store_name;

        /// <summary>
        /// Holds DateTime.MinValue until a value is assigned.
        /// </summary>
        [DataMember]
        public DateTime last_hello_utc = DateTime.MinValue;

        [DataMember]
        public string incoming_auth_key;

        [DataMember]
        public string outgoing_auth_key;

        [DataMember]
        public byte[] public_key;

        /// <summary>
        /// Uses the server name as the display text, so a server with no name yields null.
        /// </summary>
        public override string ToString()
        {
            return server_name;
        }
    }
}

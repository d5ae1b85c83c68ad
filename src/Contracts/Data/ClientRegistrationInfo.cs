/*
 * Describes a registering client; Create fills in only the local UTC offset and leaves the other
 * fields at their defaults.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public class ClientRegistrationInfo
    {
        [DataMember]
        public string client_type;

        [DataMember]
        public string contracts_version;

        [DataMember]
        public int protocol_version;

        [DataMember]
        public bool downgrade;

        [DataMember]
        public Guid guid;

        [DataMember]
        public double client_current_gmt_offset;

        public static ClientRegistrationInfo Create()
        {
            ClientRegistrationInfo info = new ClientRegistrationInfo();
            // The offset is in minutes and includes daylight saving for the current moment: UTC+10
            // gives 600, UTC-05:30 gives -330.
            info.client_current_gmt_offset = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes;

            return info;
        }
    }
}

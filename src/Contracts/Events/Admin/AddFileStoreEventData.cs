/*
 * Carries the settings for adding a file store: its name and type, a numeric server id, a primary
 * flag, and extra string key-value settings.
 */
namespace Contracts.Events.Admin
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class AddFileStoreEventData : EventData
    {
        [DataMember]
        public bool is_primary;
        [DataMember]
        public string store_name;
        [DataMember]
        public Dictionary<string, string> values = new Dictionary<string, string>();
        [DataMember]
        public int server_id;
        [DataMember]
        public FileStoreType file_store_type;
    }
}

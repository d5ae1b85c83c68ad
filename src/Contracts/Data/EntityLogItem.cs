/*
 * Records one log entry about an entity: the target and its type, the log text, the item name, the
 * kind of file change, when it happened and the contact.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public class EntityLogItem
    {
        [DataMember]
        public EntityID target_id;

        [DataMember]
        public EntityType target_type = EntityType.File;

        [DataMember]
        public string log = "";

        [DataMember]
        public string item_name = "";

        [DataMember]
        public FileChangeType file_change_type;

        [DataMember]
        public DateTime date_time;

        [DataMember]
        public ContactInfo contact;
    }
}

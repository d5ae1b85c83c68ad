/*
 * A data contract carrying an entity type, an event guid and project and folder ids, all four
 * serialized.
 */
using Contracts.Data;
using System;
using System.Runtime.Serialization;

namespace Contracts.Notifications
{
    [DataContract]
    public class NotificationData
    {
        [DataMember]
        public EntityType entity_type;
        [DataMember]
        public Guid event_guid;
        [DataMember]
        public EntityID project_id;
        [DataMember]
        public EntityID folder_id;

        /// <summary>
        /// Sets only the type and guid; both ids keep their defaults until assigned.
        /// </summary>
        public NotificationData(EntityType entity_type, Guid event_guid)
        {
            this.entity_type = entity_type;
            this.event_guid = event_guid;
        }
    }
}

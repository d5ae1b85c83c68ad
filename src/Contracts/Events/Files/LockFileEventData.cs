/*
 * Carries a lock request: the file, the entity it is locked for, that entity's optional type, and
 * a reason text.
 */
namespace Contracts.Events.Files
{
    using System;
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class LockFileEventData : EventData
    {
        [DataMember]
        public EntityID file_id { get; set; }

        [DataMember]
        public EntityID lock_for_id { get; set; }

        /// <summary>
        /// This is nullable, so null means no type was given for lock_for_id.
        /// </summary>
        [DataMember]
        public Nullable<EntityType> lock_for_type { get; set; }

        [DataMember]
        public string reason;
    }
}

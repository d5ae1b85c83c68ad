/*
 * Locks one TD project, optionally for an entity given by ID and kind, with a free-text reason.
 * The two IDs and the type are auto-properties while reason is a field; all four carry DataMember
 * and are serialized.
 */
using System.Collections.Concurrent;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Contracts.Data;
using Contracts.Events.Projects;

namespace Contracts.Events.TDProjects
{
    [DataContract]
    public class LockTDProjectEventData : EventData
    {
        [DataMember]
        public EntityID td_project_id { get; set; }

        [DataMember]
        public EntityID lock_for_id { get; set; }
        
        /// <summary>
        /// Nullable, so it stays null when no entity type is given.
        /// </summary>
        [DataMember]
        public EntityType? lock_for_type { get; set; }

        [DataMember]
        public string reason;
    }
}

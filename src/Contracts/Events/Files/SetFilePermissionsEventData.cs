/*
 * Changes permissions on one file: changed_access lists the entries to set, and deleted_access
 * holds the ids whose access is removed.
 */
namespace Contracts.Events.Files
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class SetFilePermissionsEventData : EventData
    {
        [DataMember]
        public EntityID file_id;
        /// <summary>
        /// Defaults to EntityType.User unless the sender sets another type.
        /// </summary>
        [DataMember]
        public EntityType target_type = EntityType.User;
        [DataMember]
        public List<EntityPermission> changed_access;
        /// <summary>
        /// Because this is a HashSet, each id appears in it at most once.
        /// </summary>
        [DataMember]
        public HashSet<EntityID> deleted_access;
    }
}

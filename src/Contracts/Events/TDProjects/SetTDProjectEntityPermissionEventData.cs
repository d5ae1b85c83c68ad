/*
 * Sets and removes permission entries on one TD project. Full EntityPermission records are set,
 * while removals are a HashSet of IDs, so each ID counts once.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Contracts.Data;
using Contracts.Events.Projects;

namespace Contracts.Events.TDProjects
{
    [DataContract]
    public class SetTDProjectEntityPermissionEventData : EventData
    {
        [DataMember]
        public List<EntityPermission> set_permission;

        [DataMember]
        public HashSet<EntityID> deleted_permission;

        [DataMember]
        public EntityID td_project_id;

    }
}

/*
 * Updates attributes of one TD project. AttributeInfo records are set, and attribute IDs are
 * deleted from a HashSet, so a repeated ID counts once.
 */
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Contracts.Data;
using Contracts.Events.Projects;

namespace Contracts.Events.TDProjects
{
    [DataContract]
    public class UpdateTDProjectAttributeEventData : EventData
    {
        [DataMember]
        public List<AttributeInfo> attributes_to_set;
        [DataMember]
        public HashSet<EntityID> attributes_to_delete;
        [DataMember]
        public EntityID td_project_id;
    }
}

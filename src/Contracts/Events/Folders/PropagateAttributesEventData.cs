/*
 * Propagates attributes from the entity from_id to the IDs in target_set. target_type tells how
 * those target IDs are to be read.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Contracts.Data;
using Contracts.Events.Projects;

namespace Contracts.Events.Folders
{

    [DataContract]
    public class PropagateAttributesEventData : EventData
    {
        [DataMember]
        public EntityID from_id;
        [DataMember]
        public PropagateAttributesTarget target_type;
        [DataMember]
        public List<EntityID> target_set;

    }

}

/*
 * Serializable request to propagate attributes from one entity to a list of targets of a given
 * target type.
 */
using Contracts.Data;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Events.Projects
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

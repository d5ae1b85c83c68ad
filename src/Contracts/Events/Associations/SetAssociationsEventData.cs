/*
 * Serializable event payload that sets the list of associated entities for one entity, identified
 * by both its id and its type.
 */
using Contracts.Data;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Events.Associations
{
	[DataContract]
	public class SetAssociationsEventData : EventData
	{
		[DataMember]
		public EntityID entity_id;

		[DataMember]
		public EntityType entity_type;

		[DataMember]
		public List<AssociatedEntity> associations;
	}
}

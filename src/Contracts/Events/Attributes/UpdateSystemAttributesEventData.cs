/*
 * Serializable payload naming the system attributes to set and the attribute ids to delete for one
 * target.
 */
using Contracts.Data;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Events.Attributes
{
	[DataContract]
	public class UpdateSystemAttributesEventData : EventData
	{
		[DataMember]
		public SystemAttributesTarget target;

		[DataMember]
		public List<AttributeInfo> set_attributes;

		[DataMember]
		public List<EntityID> del_attributes;
	}
}

/*
 * Serializable payload mapping each file attribute to set onto a string list, plus the ids to
 * delete.
 */
using Contracts.Data;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Events.Attributes
{
	[DataContract]
	public class UpdateSystemFileAttributesEventData : EventData
	{
		[DataMember]
		public Dictionary<AttributeInfo, List<string>> set_attributes;

		[DataMember]
		public List<EntityID> del_attributes;
	}
}

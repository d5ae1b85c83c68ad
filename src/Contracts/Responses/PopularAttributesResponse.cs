/*
 * Carries two public maps from entity id to attribute description, one for attributes and one for
 * changes; both stay null until a caller assigns them.
 */
using System.Collections.Generic;
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Responses
{
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true)]
	public class PopularAttributesResponse : OperationResponse
	{
		[DataMember]
		public Dictionary<EntityID, AttributeInfo> attrib_ids;
		[DataMember]
		public Dictionary<EntityID, AttributeInfo> change_ids;

		public PopularAttributesResponse( long event_id )
			: base( event_id )
		{
		}
	}
}

/*
 * Serializable event payload for creating an attribute, with a flag marking it as custom.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.Attributes
{
	[DataContract]
	public class CreateAttributeEventData : EventData
	{
		[DataMember]
		public AttributeInfo attribute_info;

		[DataMember]
		public bool custom_attribute;
	}
}

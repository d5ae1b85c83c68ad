/*
 * Serializable event payload writing attribute values onto one target entity, plus workflow
 * capture data and an owner-notification flag.
 */
using System.Runtime.Serialization;
using Contracts.Data;

namespace Contracts.Events.Attributes
{
	[DataContract]
	public class UpdateAttributesEventData : EventData
	{
		[DataMember]
		public AttributeTarget target;

		[DataMember]
		public EntityID target_id;

		[DataMember]
		public AttributeValueCollection attributes;

		[DataMember]
		public WorkflowNonAttributeCaptureData capture_data;

		[DataMember]
		public bool notify_owner;
	}
}

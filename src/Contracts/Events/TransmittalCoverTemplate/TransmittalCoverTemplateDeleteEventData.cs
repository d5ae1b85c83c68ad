/*
 * Serializable payload naming the transmittal cover template to delete.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.TransmittalCoverTemplate
{
	[DataContract]
	public class TransmittalCoverTemplateDeleteEventData : EventData
	{
		[DataMember]
		public EntityID template_id;
	}
}

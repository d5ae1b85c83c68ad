/*
 * Serializable payload carrying a whole transmittal cover template to save.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.TransmittalCoverTemplate
{
	[DataContract]
	public class TransmittalCoverTemplateSaveEventData : EventData
	{
		[DataMember]
		public Contracts.Data.TransmittalCoverTemplate template;
	}
}

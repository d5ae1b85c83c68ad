/*
 * Serializable payload naming the project to preview.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.Projects
{
	[DataContract]
	public class GetProjectPreviewEventData : EventData
	{
		[DataMember]
		public EntityID project_id;
	}
}

/*
 * Serializable payload naming the project to delete.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.Projects
{
	[DataContract]
	public class DeleteProjectEventData : EventData
	{
		[DataMember]
		public EntityID project_id;
	}
}

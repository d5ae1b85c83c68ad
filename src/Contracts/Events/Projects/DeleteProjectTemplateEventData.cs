/*
 * Serializable template deletion request with a flag to delete the project as well.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.Projects
{
	[DataContract]
	public class DeleteProjectTemplateEventData : EventData
	{
		[DataMember]
		public EntityID template_id;

		[DataMember]
		public bool delete_project;
	}
}

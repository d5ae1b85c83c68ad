/*
 * Serializable payload carrying a whole project template.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.Projects
{
	[DataContract]
	public class ProjectTemplateEventData : EventData
	{
		[DataMember]
		public Contracts.Data.ProjectTemplate template;
	}
}

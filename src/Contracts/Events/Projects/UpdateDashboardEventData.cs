/*
 * Serializable dashboard update: a project id, header text that starts empty, and a delete flag.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.Projects
{
	[DataContract]
	public class UpdateDashboardEventData : EventData
	{
		[DataMember]
		public EntityID project_id;

		[DataMember]
		public string header = "";

		[DataMember]
		public bool delete_dashboard;
	}
}

/*
 * Serializable payload naming the report schedule to delete.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.Reports
{
	[DataContract]
	public class ReportScheduleDeleteEventData : EventData
	{
		[DataMember]
		public EntityID report_schedule_id;
	}
}

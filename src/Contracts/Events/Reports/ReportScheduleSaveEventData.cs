/*
 * Serializable payload carrying a whole report schedule to save.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.Reports
{
	[DataContract]
	public class ReportScheduleSaveEventData : EventData
	{
		[DataMember]
		public Contracts.Data.ReportSchedule report_schedule;
	}
}

/*
 * Defines a scheduled report. It records the owner and user, the start time, and an optional end
 * time. It also holds the next and last run times, the frequency and the report with its inputs.
 * Delivery is described by a mode, a network path, email recipient changes and a folder ID. The
 * end time, last run and entity type are nullable.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	public class ReportSchedule
	{
		[DataMember]
		public EntityID id;
		[DataMember]
		public EntityID user_id;
		[DataMember]
		public DateTime start_date_time;
		[DataMember]
		public DateTime? end_date_time;
		[DataMember]
		public DateTime next_execution_date_time;
		[DataMember]
		public DateTime? last_execution_date_time;
		[DataMember]
		public bool is_active;
		[DataMember]
		public string name;
		[DataMember]
		public ReportScheduleFrequency frequency;
		[DataMember]
		public ReportScheduleReportData report_data;
		[DataMember]
		public Guid report_guid;
		[DataMember]
		public EntityID owner_id;

		[DataMember]
		public ReportDeliveryMode delivery_mode;
		[DataMember]
		public string network_path;

		[DataMember]
		public ReportScheduleDeliveryData email_recipient_data;

		[DataMember]
		public EntityID synergy_path_folder_id;
		[DataMember]
		public EntityType? entity_type;		
	}
}

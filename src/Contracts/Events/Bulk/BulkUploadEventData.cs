/*
 * Serializable settings for a bulk upload: the transfer mode, two option flags and the id of a
 * local zip event.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.Bulk
{
	[DataContract]
	public class BulkUploadEventData : EventData
	{
		[DataMember]
		public bool ignore_existing_td_projects;

		[DataMember]
		public bool run_find_references;

		[DataMember]
		public DataTransferMode mode;

		[DataMember]
		public long local_zip_event_id;
	}
}

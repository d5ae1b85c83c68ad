/*
 * One queue entry for an owner. It records queue and update times, active, completed and total
 * file counts, and whether the entry is running.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	public class FileServerQueueItem
	{
		[DataMember]
		public EntityID owner_id;
		[DataMember]
		public string owner_info;
		[DataMember]
		public DateTime queue_time;
		[DataMember]
		public DateTime last_updated_time;
		[DataMember]
		public int active_files;
		[DataMember]
		public int completed_files;
		[DataMember]
		public int total_files;
		[DataMember]
		public bool running;
	}
}

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Contracts.DocManagement;

namespace Contracts.Data
{
	/// <summary>
	/// Simple data class to facilitate grouping of like data across web service calls.
	/// </summary>
	[DataContract]
	public class VersionedFileTransferData : FileChangeTransferData
	{
		/// <summary>
		/// specifies the total size of the file (in bytes).
		/// </summary>
		[DataMember]
		public long num_bytes = -1;

		[DataMember]
		public bool is_read_only;
		
		/// <summary>
		/// specifies the path relative to the root folder of the file/folder pair that has this data transfer
		/// object associated with it.
		/// </summary>
		[DataMember]
		public string folder_path = "";

		/// <summary>
		/// specifies the name part of the file/folder pair that has the current data transfer object associated with it.
		/// </summary>
		[DataMember]
		public string file_name = "";

		/// <summary>
		/// specifies the specific version number of the file being referred to
		/// </summary>
		[DataMember]
		public int version = -1;

		[DataMember]
		public DateTime create_time;

		[DataMember]
		public DateTime write_time;


		[DataMember]
		public long store_id = -1;

		[DataMember]
		public EntityID file_id;

		[DataMember]
		public EntityID folder_id;

		[DataMember]
		public Guid server_event_id;

		[DataMember]
		public HashSet<Guid> all_known_file_servers;

		public VersionedFileTransferData() { }
	}
}

using System;
using System.Runtime.Serialization;
using Contracts.DocManagement;

namespace Contracts.Data
{
	/// <summary>
	/// Simple data class to facilitate grouping of like data across web service calls.
	/// </summary>
	[DataContract]
	public class FilePreviewTransferData : FileChangeTransferData
	{
		[DataMember]
		public Guid server_event_id;

		/// <summary>
		/// The type of preview requested.
		/// </summary>
		[DataMember]
		public FilePreviewType preview_type;

		public FilePreviewTransferData() { }
	}
}

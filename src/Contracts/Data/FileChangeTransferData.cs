using System.Runtime.Serialization;
using Contracts.DocManagement;

namespace Contracts.Data
{
	/// <summary>
	/// Simple data class to facilitate grouping of like data across web service calls.
	/// </summary>
	[DataContract]
	[KnownTypeAttribute(typeof(FilePreviewTransferData))]
	[KnownTypeAttribute(typeof(VersionedFileTransferData))]
	public class FileChangeTransferData : FileTransferData
	{
		/// <summary>
		/// A unique identifier that represents the change made to the file.  This can be used to determine if changed data comes from the same change as
		/// data received previously.
		/// </summary>
		[DataMember]
		public EntityID file_change_id;

		public FileChangeTransferData() { }
	}
}

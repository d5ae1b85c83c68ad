using System.Runtime.Serialization;
using Contracts.DocManagement;

namespace Contracts.Data
{
	/// <summary>
	/// Simple data class to facilitate grouping of like data across web service calls.
	/// </summary>
	[DataContract]
	public class TemporaryFileTransferData : FileTransferData
	{
		/// <summary>
		/// A temporary path to the folder on disk that requires special action by the client. This can also be used to generically transfer
		/// a folder path to the client.
		/// </summary>
		[DataMember]
		public string path_to_file;

		/// <summary>
		/// A flag that can be set to indicate whether the temp file referenced by path_to_file should be deleted.
		/// </summary>
		[DataMember]
		public bool delete_after;

		/// <summary>
		/// Leaves path_to_file null and delete_after false, so the temporary file is not marked for
		/// deletion unless a caller sets the flag.
		/// </summary>
		public TemporaryFileTransferData() { }
	}
}

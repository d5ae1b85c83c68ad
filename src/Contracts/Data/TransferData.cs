/*
 * Defines the base payload for a transfer, tagged by transfer_guid, and its derived payloads. The
 * KnownType lists let a member declared as TransferData carry the listed subclasses through
 * DataContractSerializer. FileTransferData names FileChangeTransferData separately.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	[KnownType(typeof(VersionedFileTransferData))]
	[KnownType(typeof(FolderTransferData))]
    [KnownType(typeof(FilePreviewTransferData))]
	[KnownType(typeof(TemporaryFileTransferData))]
	public class TransferData
	{
		[DataMember]
		public Guid transfer_guid;
	}


	[DataContract]
	public class FolderTransferData : TransferData
	{
		[DataMember]
		public string folder_name = "";

		[DataMember]
		public DateTime create_time;

		[DataMember]
		public DateTime write_time;

		[DataMember]
		public FolderState folder_state;

		[DataMember]
		public EntityID folder_id;
	}

	[DataContract]
	[KnownType(typeof(FileChangeTransferData))]
	public class FileTransferData : TransferData
	{
		/// <summary>
		/// The value -1 applies only when built with new; deserialized data without this member
		/// yields 0.
		/// </summary>
		[DataMember]
		public long event_id = -1;
	}
}

/*
 * Serializable requests that a client sends in a batch, each built with a batch id held by
 * ClientBatchRequest. The KnownType list lets the serializer read any listed subclass where the
 * base type is declared, so a new subclass must be added to that list. Folder, project, file and
 * TDProject requests carry content, the End requests also record a start batch id, and Finish
 * carries only its id.
 */
using Contracts.Data;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Events.Bulk
{
	[KnownType(typeof(EndFolderBatchRequest))]
	[KnownType(typeof(EndProjectBatchRequest))]
	[KnownType(typeof(EndTDProjectBatchRequest))]
	[KnownType(typeof(FileClientBatchRequest))]
	[KnownType(typeof(FinishClientBatchRequest))]
	[KnownType(typeof(FolderClientBatchRequest))]
	[KnownType(typeof(ProjectClientBatchRequest))]
	[KnownType(typeof(TDProjectBatchRequest))]
	[DataContract]
	public class ClientBatchRequest
	{
		/// <summary>
		/// This is the only constructor, so every subclass must pass a batch id through it.
		/// </summary>
		public ClientBatchRequest( long batch_id )
		{
			this.batch_id = batch_id;
		}

		[DataMember]
		public long batch_id;

		/// <summary>
		/// Has no DataMember attribute, so tag is not serialized and exists only on the in-memory
		/// object.
		/// </summary>
		public string tag;
	}

	[DataContract]
	public class FinishClientBatchRequest : ClientBatchRequest
	{
		public FinishClientBatchRequest( long batch_id ) : base( batch_id )
		{
		}
	}

	[DataContract]
	public class BatchPosition
	{
		[DataMember]
		public EntityID folder_id;

		[DataMember]
		public EntityID project_id;

		/// <summary>
		/// Not a DataMember, so permissions are left out when the two ids are serialized.
		/// </summary>
		public RoleAccessType permissions;
	}

	[DataContract]
	public class FolderClientBatchRequest : ClientBatchRequest
	{
		public FolderClientBatchRequest( long batch_id ) : base( batch_id )
		{
		}

		[DataMember]
		public EntityID folder_id;

		[DataMember]
		public string folder_name = "";
	}

	[DataContract]
	public class ProjectClientBatchRequest : ClientBatchRequest
	{
		public ProjectClientBatchRequest( long batch_id ) : base( batch_id )
		{
		}

		[DataMember]
		public string project_name = "";

		[DataMember]
		public AttributeValueCollection attribs = new AttributeValueCollection();
	}

	[DataContract]
	public class EndProjectBatchRequest : ClientBatchRequest
	{
		public EndProjectBatchRequest( long batch_id, long start_batch_id ) : base( batch_id )
		{
			// Replaces the -1 initializer; new EndProjectBatchRequest(7, 3) gives batch_id 7 and
			// StartBatchID 3.
			_start_batch_id = start_batch_id;
		}

		/// <summary>
		/// Private yet still serialized, because DataMember applies to private fields; StartBatchID
		/// exposes it read-only.
		/// </summary>
		[DataMember]
		private long _start_batch_id = -1;

		public long StartBatchID
		{
			get { return ( _start_batch_id ); }
		}
	}

	[DataContract]
	public class EndFolderBatchRequest : ClientBatchRequest
	{
		public EndFolderBatchRequest( long batch_id, long start_batch_id ) : base( batch_id )
		{
			// As in EndProjectBatchRequest, the argument replaces the -1 default.
			_start_batch_id = start_batch_id;
		}

		[DataMember]
		private long _start_batch_id = -1;

		public long StartBatchID
		{
			get { return ( _start_batch_id ); }
		}
	}

	[DataContract]
	public class FileClientBatchRequest : ClientBatchRequest
	{
		public FileClientBatchRequest( long batch_id, long upload_id ) : base( batch_id )
		{
			// upload_id replaces the -1 default of file_upload_event_id.
			file_upload_event_id = upload_id;
		}

		[DataMember]
		public string file_name;

		[DataMember]
		public string local_path;

		[DataMember]
		public string desc = "";

		/// <summary>
		/// Both timestamps stay at DateTime.MinValue unless the sender sets them.
		/// </summary>
		[DataMember]
		public DateTime file_creation_utc = DateTime.MinValue;

		[DataMember]
		public DateTime file_modified_utc = DateTime.MinValue;

		[DataMember]
		public AttributeValueCollection file_attribs;

		[DataMember]
		public AttributeValueCollection file_change_attribs;

		[DataMember]
		public UploadExistingFileChoice upload_existing_file_choice;

		[DataMember]
		public Dictionary<string, ReferenceChangeData> file_references;

		[DataMember]
		public long file_upload_event_id = -1;
	}

	[DataContract]
	public class TDProjectBatchRequest : ClientBatchRequest
	{
		public TDProjectBatchRequest( long batch_id, string local_path ) : base( batch_id )
		{
			this.local_path = local_path;
		}

		[DataMember]
		public string proj_name;

		/// <summary>
		/// Set by the constructor but not a DataMember, so it is not serialized.
		/// </summary>
		public string local_path = "";

		[DataMember]
		public AttributeValueCollection attribs;

		[DataMember]
		public int version = 1108;
	}

	[DataContract]
	public class EndTDProjectBatchRequest : ClientBatchRequest
	{
		public EndTDProjectBatchRequest( long batch_id, long start_batch_id ) : base( batch_id )
		{
			_start_batch_id = start_batch_id;
		}

		[DataMember]
		private long _start_batch_id = -1;

		public long StartBatchID
		{
			get { return ( _start_batch_id ); }
		}
	}
}

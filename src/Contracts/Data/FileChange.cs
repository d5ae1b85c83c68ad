using System;
using System.Reflection;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Contracts.Data;

namespace Contracts.Data
{
	[Obfuscation(Exclude=true, ApplyToMembers=true)]
	[DataContract]
	public class FileChangeInfo
	{
		[DataMember]
		public EntityID file_change_id;
		[DataMember]
		public EntityID file_id;
		[DataMember]
		public EntityID contact_id;
		[DataMember]
		public long file_size;
		
		[DataMember]
		public AttributeValueCollection change_attribs;

		[DataMember]
		public AttributeValueCollection file_attribs;

		[DataMember]
		public long file_store_id;

		/// <summary>
		/// DataContractSerializer does not run field initializers. These defaults apply only to
		/// objects built in code, and a member missing from a payload arrives as 0, null or
		/// DateTime.MinValue.
		/// </summary>
		[DataMember]
		public int version = 1;
		[DataMember]
		public FileChangeType file_change_type = FileChangeType.Add;
		[DataMember]
		public string description = "";
		[DataMember]
		public DateTime change_time = DateTime.UtcNow;
		/// <summary>
		/// DateTime.MinValue marks a modified time that was never set. Example: if modified_time is
		/// left at MinValue and change_time is 10:00 UTC, ModifiedTime gives 10:00 UTC.
		/// </summary>
		[DataMember]
		public DateTime modified_time = DateTime.MinValue;

		/// <summary>
		/// ModifiedTime, if not set, should really be the change_time instead
		/// because, technically, the file modified at the time the change is made in Synergy.
		/// </summary>
		public DateTime ModifiedTime
		{
			get
			{
				if (modified_time == DateTime.MinValue)
					return change_time;
				else
					return modified_time;
			}
		}
	}

	[DataContract]
	public class FileInfoForFileChange
	{
		[DataMember]
		public EntityID file_id;

		[DataMember]
		public EntityID folder_id;

		[DataMember]
		public string file_name;

		/// <summary>
		/// These are the attributes found in the file change.
		/// </summary>
		[DataMember]
		public List<AttributeInfo> file_change_attributes;

		/// <summary>
		/// These are the attributes found in the file change that don't exist in the folder.
		/// These need to be added to the folder, and therefore be passed to the client,
		/// where we may need to prompt the user to resolve conflicting attribute types.
		/// </summary>
		[DataMember]
		public List<AttributeInfo> missing_file_attributes;

		/// <summary>
		/// Has value of true if need to rename (because name was occupied by another file).
		/// </summary>
		[DataMember]
		public bool needs_rename;

		/// <summary>
		/// Non-0 if duplicate check resulted in a positive result and the file was
		/// not added.
		/// </summary>
		[DataMember]
		public EntityID duplicate_file_id;
	}

	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	[DataContract]
	public class FileChangeDetails : FileChangeInfo
	{
		/// <summary>
		/// Adds the file name to the change data carried in ManagedFolderChangeData.
		/// </summary>
		[DataMember]
		public string file_name;
	}
}

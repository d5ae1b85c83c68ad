/*
 * Forms a tree of managed folder changes. Each node holds one folder change with its name and
 * change type, plus the file changes made with it and child nodes of the same type, nested to any
 * depth.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using Contracts.Data;

namespace Contracts.Data
{
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	[DataContract]
	public class ManagedFolderChangeData
	{
		[DataMember]
		public ManagedFolderChangeDetails managed_folder_change;

		[DataMember]
		public List<FileChangeDetails> file_changes;

		[DataMember]
		public List<ManagedFolderChangeData> sub_managed_folder_change_details;
	}

	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	[DataContract]
	public class ManagedFolderChangeDetails : ManagedFolderChange
	{
		[DataMember]
		public string folder_name;
		[DataMember]
		public FolderChangeType change_type;
	}
}

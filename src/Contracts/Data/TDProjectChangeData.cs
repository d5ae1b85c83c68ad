/*
 * Pairs one TDProjectHistory change with the managed folder change trees under it, each tree a
 * ManagedFolderChangeData node.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using Contracts.Data;

namespace Contracts.Data
{
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	[DataContract]
	public class TDProjectChangeData
	{
		[DataMember]
		public TDProjectHistory td_project_change;

		[DataMember]
		public List<ManagedFolderChangeData> sub_managed_folder_change_details;
	}
}

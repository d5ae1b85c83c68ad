/*
 * The contents of a folder: subfolders, TD projects and data sets. Sort orders the first two lists
 * through Sorters and leaves data_sets in their existing order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	public class FolderItems
	{
		[DataMember]
		public List<ProjectFolder> sub_folders;
		[DataMember]
		public List<TDProjectInfo> sub_td_projects;
		[DataMember]
		public List<DataSet> data_sets;

		public void Sort()
		{
			Sorters.Sort(sub_folders);
			Sorters.Sort(sub_td_projects);
		}
	}
}

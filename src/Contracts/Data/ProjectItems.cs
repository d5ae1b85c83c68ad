/*
 * The contents of a project: flags for a team and an issued file registry, plus child projects,
 * folders, TD projects, forums and data sets. Sort orders only the first three lists, through
 * Sorters.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	public class ProjectItems
	{
		[DataMember]
		public bool has_team;
		[DataMember]
		public bool has_issued_file_registry;
		[DataMember]
		public List<ProjectInfo> sub_projects;
		[DataMember]
		public List<ProjectFolder> sub_folders;
		[DataMember]
		public List<TDProjectInfo> sub_td_projects;
		[DataMember]
		public List<ForumInfo> forums;
		[DataMember]
		public List<DataSet> data_sets;


		public void Sort()
		{
			Sorters.Sort(sub_projects);
			Sorters.Sort(sub_folders);
			Sorters.Sort(sub_td_projects);
		}
	}
}

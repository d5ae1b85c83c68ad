/*
 * Serializable request to export a project's file structure; recursive starts as true, the version
 * and deleted-file flags start as false, and the output directory starts empty.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.Projects
{
	[DataContract]
	public class ExportProjectFileStructureEventData : EventData
	{
		[DataMember]
		public EntityID project_id;

		[DataMember]
		public bool recursive = true;

		[DataMember]
		public bool all_file_versions;

		[DataMember]
		public bool deleted_files;

		[DataMember]
		public string output_dir = "";
	}
}

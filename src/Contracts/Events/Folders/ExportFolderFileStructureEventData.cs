/*
 * Serializable request to export a folder's file structure, with flags for all file versions and
 * for deleted files, and an output directory.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.Folders
{
	[DataContract]
	public class ExportFolderFileStructureEventData : EventData
	{
		[DataMember]
		public EntityID folder_id;

		[DataMember]
		public bool all_file_versions;

		[DataMember]
		public bool deleted_files;

		[DataMember]
		public string output_dir = "";
	}	
}

/*
 * Groups the project, folder and TD project parameter sets. The readonly fields are initialized
 * with the object, so each set exists on a new instance.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	public class PackageParameters
	{
		[DataMember]
		public readonly ProjectParameters project_parameters = new ProjectParameters();
		[DataMember]
		public readonly FolderParameters folder_parameters = new FolderParameters();
		[DataMember]
		public readonly TDProjectParameters td_project_parameters = new TDProjectParameters();
	}
}

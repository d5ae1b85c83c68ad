using System.Runtime.Serialization;
using Contracts.DocManagement;

namespace Contracts.Data
{
	/// <summary>
	/// This contract is for reference classes that will be in lists for for required
	/// or referencing files.
	/// </summary>
	[DataContract]
	public class ReferencingFileInfo
	{
		/// <summary> ID of the file that references the file being examined. </summary>
		[DataMember]
		public EntityID file_id;

		/// <summary> The mode of the reference (what does it do when updated). </summary>
		[DataMember]
		public ReferenceMode ref_mode;

		public ReferencingFileInfo(EntityID file_id, ReferenceMode mode)
		{
			this.file_id = file_id;
			ref_mode = mode;
		}
	}
}

/*
 * Serializable reference to a folder with its reference mode and version; the version field
 * defaults to -1, but the only constructor overwrites it.
 */
using System.Runtime.Serialization;
using Contracts.DocManagement;

namespace Contracts.Data
{
	[DataContract]
	public class ReferencedFolderInfo
	{
		[DataMember]
		public EntityID folder_id;

		[DataMember]
		public ReferenceMode ref_mode;

		[DataMember]
		public int version = -1;

		public ReferencedFolderInfo(EntityID id, ReferenceMode mode, int version)
		{
			folder_id = id;
			ref_mode = mode;
			this.version = version;
		}
	}
}

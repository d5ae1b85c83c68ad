/*
 * Serializable payload for a reference update: the file change, plus a string-keyed map of
 * references to rewrite, each naming the referenced file, its original path and its reference
 * mode.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Contracts.DocManagement;

namespace Contracts.Data
{
	[DataContract]
	public class UpdateReferencesData
	{
		[DataMember]
		public FileChangeData change_data;

		/// <summary> The references to update. </summary>
		[DataMember]
		public Dictionary<string, ReferenceChangeData> references_to_update;
	}

	[DataContract]
	public class ReferenceChangeData
	{
		[DataMember]
		public EntityID file_id;

		[DataMember]
		public string original_path;

		[DataMember]
		public ReferenceMode ref_mode;

		public ReferenceChangeData(EntityID file_id, string original_path, ReferenceMode ref_mode)
		{
			this.file_id = file_id;
			this.original_path = original_path;
			this.ref_mode = ref_mode;
		}

		/// <summary>
		/// Returns original_path, so an entry with a null path gives null here.
		/// </summary>
		public override string ToString()
		{
			return original_path;
		}
	}
}

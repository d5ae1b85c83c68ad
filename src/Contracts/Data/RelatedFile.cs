/*
 * Pairs a FileInfo with its RelatedFileType for data contract serialization.
 */
using System.Runtime.Serialization;

namespace Contracts.Data {
	[DataContract]
	public class RelatedFile {

		[DataMember]
		public FileInfo file;
		[DataMember]
		public RelatedFileType type;

	}
}

/*
 * Identifies a structure root by its id and entity type.
 */
using System.Runtime.Serialization;

namespace Contracts.Data {
	[DataContract]
	public class IssueStructure {
		[DataMember]
		public EntityID root_id;
		[DataMember]
		public EntityType root_type;
	}
}

/*
 * Pairs an attribute id with a source type as one serializable record.
 */
using System.Runtime.Serialization;

namespace Contracts.Data {
	[DataContract]
	public class EmailStampSource {
		[DataMember]
		public EntityID attribute_id;
		[DataMember]
		public EmailStampSourceType source_type;
	}
}

/*
 * Holds one concurrency tally: active count, its maximum and an optional overflow count.
 */
using System.Runtime.Serialization;

namespace Contracts.Data {
	[DataContract]
	public class ConcurrencyCount {
		[DataMember]
		public int active;
		[DataMember]
		public int max;
		[DataMember]
		public int? overflow;
	}
}

/*
 * Groups three ConcurrencyCount tallies, one per licensed area, so they travel as a single data
 * contract.
 */
using System.Runtime.Serialization;

namespace Contracts.Data {
	[DataContract]
	public class ConcurrencyCounts {

		[DataMember]
		public ConcurrencyCount advanced_data_management;
		[DataMember]
		public ConcurrencyCount data_management;
		[DataMember]
		public ConcurrencyCount email;
	}
}

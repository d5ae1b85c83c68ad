using System.Linq;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	public class GeocodedAddress
	{
		[DataMember]
		public string Address { get; set; }

		[DataMember]
		public double X { get; set; }

		[DataMember]
		public double Y { get; set; }

		/// <summary>
		/// How close of a pairing is this? 
		/// The higher the number, the better.
		/// </summary>
		[DataMember]
		public int Score { get; set; }

		/// <summary>
		/// Indicates that the admin manually added this address as a result.
		/// In other words, this address does not come from the internet.
		/// </summary>
		[DataMember]
		public bool ManuallyAdded { get; set; }
	}
}

/*
 * Serializable company list request whose chunk_size is 100 unless the caller sets it.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.Companies
{
	[DataContract]
	public class GetCompanyListEventData : EventData
	{
		[DataMember]
		public int chunk_size = 100;
	}
}

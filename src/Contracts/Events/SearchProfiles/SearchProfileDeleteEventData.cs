/*
 * Serializable payload naming, by numeric id, the search profile to delete.
 */
using System.Runtime.Serialization;

namespace Contracts.Events.SearchProfiles
{
	[DataContract]
	public class SearchProfileDeleteEventData : EventData
	{
		[DataMember]
		public long profile_id;
	}
}

/*
 * Serializable payload carrying a whole search profile to save.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.SearchProfiles
{
	[DataContract]
	public class SearchProfileSaveEventData : EventData
	{
		[DataMember]
		public Contracts.Data.SearchProfile serach_profile;
	}
}

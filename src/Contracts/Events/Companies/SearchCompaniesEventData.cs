/*
 * Serializable company search request with a query and a flag to retrieve attributes as well.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.Companies
{
	[DataContract]
	public class SearchCompaniesEventData : EventData
	{
		[DataMember]
		public SearchQuery query;

		[DataMember]
		public bool retrieve_attributes;
	}
}

/*
 * Serializable project search request with a query, a search term, and flags for flattening
 * attributes and for using a custom serializer.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.Projects
{
	[DataContract]
	public class SearchProjectsEventData : Contracts.Events.EventData
	{
		[DataMember]
		public SearchQuery query;

		[DataMember]
		public bool flatten_attributes;

		[DataMember]
		public string search_term;

		[DataMember]
		public bool use_custom_serializer;
	}
}

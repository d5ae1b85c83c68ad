/*
 * Carries a search query and a list of entity ids that describe a selection of entities.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Contracts.Data
{
	[DataContract]
	public class EntitySelectionInput
	{
		[DataMember]
		public SearchQuery query;
		[DataMember]
		public List<EntityID> entity_id_list;
	}
}

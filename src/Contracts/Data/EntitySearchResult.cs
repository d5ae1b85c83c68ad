/*
 * A plain search hit holding an entity ID, a rank, a context GUID and a timestamp. It is not
 * marked as a data contract.
 */
using System;

namespace Contracts.Data
{
	public class EntitySearchResult
	{
		public EntitySearchResult()
		{
			entity_id = new EntityID();
		}

		public int id { get; set; }
		public Guid context { get; set; }
		public EntityID entity_id { get; set; }
		public float rank { get; set; }
		public DateTime timestamp {get;set;}
	}
}

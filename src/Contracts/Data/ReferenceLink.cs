/*
 * One link from id to references_id, together with the reference mode. The only constructor sets
 * all three fields.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	public class ReferenceLink
	{
		[DataMember]
		public EntityID id;
		[DataMember]
		public EntityID references_id;
		[DataMember]
		public ReferenceMode ref_mode;

		public ReferenceLink(EntityID id, EntityID references_id, ReferenceMode ref_mode)
		{
			this.id = id;
			this.references_id = references_id;
			this.ref_mode = ref_mode;
		}
	}
}

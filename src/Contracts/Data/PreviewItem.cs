/*
 * A tree node for a preview. It names an entity by ID and type and keeps its children in
 * sub_items, which starts empty.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Reflection;

namespace Contracts.Data
{
   [Obfuscation(Exclude = true)]
	[DataContract]
	public class PreviewItem
	{
		[DataMember]
		public EntityID id;
		[DataMember]
		public EntityType type;
		[DataMember]
		public string name;
		[DataMember]
		public List<PreviewItem> sub_items = new List<PreviewItem>();
	}
}

/*
 * One step of an entity path, given by type, id and display name.
 */
using System.Runtime.Serialization;

namespace Contracts.Data {
	[DataContract]
	public class EntityPathPart {
		[DataMember]
		public EntityType type;
		[DataMember]
		public EntityID id;
		[DataMember]
		public string name;

		public EntityPathPart() { }

		/// <summary>
		/// Parameters run type, name, id, unlike the field order, so check call sites when editing.
		/// </summary>
		public EntityPathPart(EntityType type, string name, EntityID id) {
			this.type = type;
			this.id = id;
			this.name = name;
		}
	}
}

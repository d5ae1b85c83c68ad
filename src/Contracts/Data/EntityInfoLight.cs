using System.Runtime.Serialization;

namespace Contracts.Data
{
	/// <summary>
	/// This is used for passing compressed entity information across
	/// the wire to avoid heavily nested objects.
	/// </summary>
	/// <remarks>
	/// Right now this just pertains to the workflow action builder
	/// </remarks>
	[DataContract]
	public class EntityInfoLight
	{
		/// <summary>
		/// Flat members in place of nested objects: a type, a path, a name and an id.
		/// </summary>
		[DataMember]
		public EntityType entity_type;
		[DataMember]
		public string path;
		[DataMember]
		public string item_name;
		[DataMember]
		public EntityID entity_id;
	}
}

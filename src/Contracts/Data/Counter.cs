/*
 * Holds a named integer counter attached to another entity, which is identified by that entity's
 * ID and type.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	public class Counter : BaseEFEntity, IImportTarget
	{
		public Counter()
		{
			attached_to_entity_id = new EntityID();
		}

		[DataMember]
		public EntityID id { get; set; }
		
		/// <summary>
		/// The getters return 0 when id is null. The setters build a new EntityID that keeps the
		/// other parts, and start from a parameterless EntityID when id is null.
		/// </summary>
		public long id_id { get { return id == null ? 0 : id.ID; } set {var a = id ?? new EntityID();id = new EntityID(value, a.ServerID, a.ServerGUID);} }
		public int id_serverid { get { return id == null ? 0 : id.ServerID; } set { var a = id ?? new EntityID(); id = new EntityID(a.ID, value, a.ServerGUID);} }
		
		[DataMember]
		public string counter_name { get; set; }
		[DataMember]
		public int value { get; set; }
		[DataMember]
		public EntityID attached_to_entity_id { get; set; }
		[DataMember]
		public EntityType attached_to_entity_type { get; set; }
	}
}

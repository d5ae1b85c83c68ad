/*
 * A data contract record for an email exception rule: a description, a value string and an active
 * flag. The id_id and id_serverid properties read and write the two numeric parts of the composite
 * id.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	public class EmailExceptionRule : BaseEFEntity, IImportTarget
	{
		[DataMember]
		public EntityID id { get; set; }
		
		public long id_id { get { return id == null ? 0 : id.ID; } set {var a = id ?? new EntityID();id = new EntityID(value, a.ServerID, a.ServerGUID);} }
		public int id_serverid { get { return id == null ? 0 : id.ServerID; } set { var a = id ?? new EntityID(); id = new EntityID(a.ID, value, a.ServerGUID);} }
		
		[DataMember]
		public string description { get; set; }
		[DataMember]
		public string value { get; set; }
		[DataMember]
		public bool active { get; set; }

		/// <summary>
		/// Returns description, which stays null when the parameterless constructor was used and
		/// nothing set it.
		/// </summary>
		public override string ToString()
		{
			return description;
		}

		public EmailExceptionRule(string val, string desc_name, bool active)
		{
			this.description = desc_name;
			this.value = val;
			this.active = active;
		}

		public EmailExceptionRule()
		{
		}
	}
}

/*
 * An observation record that holds a JSON payload, its creation date and a nullable submission
 * date. id_id and id_serverid expose the two numeric parts of the composite id, reading 0 when id
 * is null and rebuilding id on write.
 */
using System;
using System.Runtime.Serialization;
using System.Reflection;

namespace Contracts.Data
{
	[DataContract]
   [Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class ObservationInfo : BaseEFEntity, IImportTarget
	{
		[DataMember]
		public EntityID id { get; set; }
		
		public long id_id { get { return id == null ? 0 : id.ID; } set {var a = id ?? new EntityID();id = new EntityID(value, a.ServerID, a.ServerGUID);} }
		public int id_serverid { get { return id == null ? 0 : id.ServerID; } set { var a = id ?? new EntityID(); id = new EntityID(a.ID, value, a.ServerGUID);} }
		
		[DataMember]
		public DateTime created_date { get; set; }
		[DataMember]
		public string json { get; set; }
		[DataMember]
		public DateTime? submitted_date { get; set; }
	}
}

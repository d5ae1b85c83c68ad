/*
 * Links a numeric message_id to a file's EntityID. id_id and id_serverid read 0 when id is null,
 * and on write they rebuild id while keeping its other parts.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	public class EmailMessageID : BaseEFEntity, IImportTarget
	{
		public EmailMessageID()
		{
			file_id = new EntityID();
		}
		
		[DataMember]
		public EntityID id { get; set; }
		
		public long id_id { get { return id == null ? 0 : id.ID; } set {var a = id ?? new EntityID();id = new EntityID(value, a.ServerID, a.ServerGUID);} }
		public int id_serverid { get { return id == null ? 0 : id.ServerID; } set { var a = id ?? new EntityID(); id = new EntityID(a.ID, value, a.ServerGUID);} }
		
		[DataMember]
		public long message_id { get; set; }
		[DataMember]
		public EntityID file_id { get; set; }
	}
}

/*
 * Records one reference from a parent message to another message by their numeric ids. It exposes
 * flat accessors for the two numeric parts of its own composite id, which read 0 when id is null.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	public class EmailMessageIDReference : BaseEFEntity, IImportTarget
	{
		public EmailMessageIDReference()
		{
		}
		
		[DataMember]
		public EntityID id { get; set; }
		
		public long id_id { get { return id == null ? 0 : id.ID; } set {var a = id ?? new EntityID();id = new EntityID(value, a.ServerID, a.ServerGUID);} }
		public int id_serverid { get { return id == null ? 0 : id.ServerID; } set { var a = id ?? new EntityID(); id = new EntityID(a.ID, value, a.ServerGUID);} }
		
		[DataMember]
		public long message_id { get; set; } // parent message id
		[DataMember]
		public long references_message_id { get; set; } // reference message id
	}
}

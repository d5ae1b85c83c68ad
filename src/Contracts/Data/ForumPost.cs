/*
 * Forum post exchanged as a data contract, with its author, content, reply link and edit and
 * delete flags.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	public class ForumPost
	{
		[DataMember]
		public EntityID post_id = null;
		[DataMember]
		public DateTime post_time;
		[DataMember]
		public EntityID topic_id = null;
		[DataMember]
		public ContactInfo poster_info = null;
		[DataMember]
		public string content = null;
		[DataMember]
		public EntityID in_reply_to_id = null;
		/// <summary>
		/// Both flags stay false unless set.
		/// </summary>
		[DataMember]
		public bool can_delete = false;
		[DataMember]
		public bool can_edit = false;
	}
}

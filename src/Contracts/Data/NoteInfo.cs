/*
 * Serializable note aimed at a target entity, with a sender, subject, body and an optional reply
 * link. The constructor sets subject and body to empty strings so they start non-null.
 */
using System.Reflection;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	[Obfuscation(Exclude=true, ApplyToMembers=true)]
	public class NoteInfo
	{
		#region Constructors
		/// <summary> Default constructor. </summary>
		public NoteInfo()
		{
			subject = "";
			body = "";
		}
		#endregion

		[DataMember]
		public EntityID target_id { get; set; }

		[DataMember]
		public NoteTarget target { get; set; }

		[DataMember]
		public EntityID from_id { get; set; }

		[DataMember]
		public string subject { get; set; }

		[DataMember]
		public string body { get; set; }

		[DataMember]
		public EntityID in_reply_to { get; set; }
	}
}

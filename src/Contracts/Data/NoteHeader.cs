using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract]
	[Obfuscation(Exclude=true, ApplyToMembers=true)]
	public class NoteHeader
	{
		[DataMember]
		public EntityID note_id;

		[DataMember]
		public string subject;

		[DataMember]
		public DateTime date;

		[DataMember]
		public EntityID from_id;

		[DataMember]
		public string from_details;

		[DataMember]
		public EntityID in_reply_to_id;

		/// <summary>
		/// This will contain the list of all the people we try to notify for this note.
		/// There may or may not be a matching entry in the note_notifies table, depending on
		/// if emails could be successfully sent or not.
		/// </summary>
		[DataMember]
		public List<ContactInfo> notifies_sent_to;
	}
}

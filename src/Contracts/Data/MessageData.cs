using System;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	/// <summary>
	/// sender_id and sender_info are separate members, and nothing here keeps them in step.
	/// </summary>
	[DataContract]
	public class MessageData
	{
		/// <summary>
		/// Contact id of who sent this message.
		/// </summary>
		[DataMember]
		public EntityID sender_id;

		/// <summary>
		/// Additional information about who sent this message.
		/// </summary>
		[DataMember]
		public ContactInfo sender_info;

		/// <summary>
		/// Time the message was sent.
		/// </summary>
		[DataMember]
		public DateTime sent_time_utc;
		
		/// <summary>
		/// The actual message that was sent.
		/// </summary>
		[DataMember]
		public string message;
		
		/// <summary>
		/// The subject of the message, if available
		/// </summary>
		[DataMember]
		public string subject;
	}
}

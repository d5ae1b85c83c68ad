/*
 * Extends IssueAction with publishing options: availability, description, download page, who is
 * notified, password and display flags.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data {
	[DataContract]
	public class IssueByPublishing : IssueAction {

		/// <summary>
		/// Defaults to DateTime.MaxValue, the latest representable date.
		/// </summary>
		[DataMember]
		public DateTime available_until = DateTime.MaxValue;
		[DataMember]
		public string description = "";
		[DataMember]
		public long? download_page_id;
		[DataMember]
		public List<PublishedFileNotification> notifications;
		[DataMember]
		public string password;
		/// <summary>
		/// send_server_emails starts true, while the other two flags start false.
		/// </summary>
		[DataMember]
		public bool send_server_emails = true;
		[DataMember]
		public bool show_landing_page;
		[DataMember]
		public bool show_password;
	}
}

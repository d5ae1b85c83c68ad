/*
 * Issue action carrying email subject and notes, a target issue folder, and whether a new version
 * is allowed.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Contracts.Data {
	[DataContract]
	public class IssueInternally : IssueAction {

		[DataMember]
		public bool allow_new_version = true;
		[DataMember]
		public string email_notes = "";
		[DataMember]
		public string email_subject = "";
		[DataMember]
		public EntityID issue_folder_id;
	}
}

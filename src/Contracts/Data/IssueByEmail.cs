/*
 * Extends IssueAction with email options: a zip flag, a note and a subject line.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Contracts.Data {
	[DataContract]
	public class IssueByEmail : IssueAction {
		[DataMember]
		public bool zip;
		[DataMember]
		public string notes = "";
		[DataMember]
		public string subject = "";
	}
}

/*
 * Pairs a contact with the send mode used when issuing to it.
 */
using System.Runtime.Serialization;

namespace Contracts.Data {
	[DataContract]
	public class IssueContact {
		[DataMember]
		public ContactInfo contact;
		[DataMember]
		public IssueSendMode send_mode;
	}
}

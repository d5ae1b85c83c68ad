/*
 * Records one issue of a file change: who issued it, when, to which contacts, and an issue type id
 * and name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data {
	[DataContract]
	public class IssuedFile {
		[DataMember]
		public ContactInfo issued_by;
		[DataMember]
		public EntityID file_change_id;
		[DataMember]
		public string description;
		/// <summary>
		/// Until an issue is recorded, issue_id and issued_type_id are -1, the date is
		/// DateTime.MinValue, and issued_contacts is an empty list.
		/// </summary>
		[DataMember]
		public long issue_id = -1;
		[DataMember]
		public DateTime issue_date_utc = DateTime.MinValue;
		[DataMember]
		public List<ContactInfo> issued_contacts = new List<ContactInfo>();
		[DataMember]
		public int issued_type_id = -1;
		[DataMember]
		public string issued_type_name = "";
	}
}

/*
 * Records one issue of a file within a file set: the change, the set and its type with their
 * names, the set version, the change attributes, and when and by whom.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data {
	[DataContract]
	public class FileIssuingDetails {
		[DataMember]
		public EntityID file_change_id;
		[DataMember]
		public EntityID file_set_id;
		[DataMember]
		public string file_set_name = "";
		[DataMember]
		public EntityID set_type_id;
		[DataMember]
		public string set_type_name = "";
		/// <summary>
		/// -1 marks that no version has been set yet.
		/// </summary>
		[DataMember]
		public int version = -1;
		[DataMember]
		public List<AttributeInfo> change_attribs;
		[DataMember]
		public DateTime issue_date_utc;
		[DataMember]
		public ContactInfo issued_by;
	}
}

/*
 * Describes an issuable file set: owning project, name, description, creator, type, current
 * version, structure root and its version history. It implements ISynergyEntity and reports its
 * type as FileSet. Properties tagged PropertyExpression carry an expression name and, for
 * references, a ReturnAs type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Contracts.Expressions.Properties;
using Newtonsoft.Json;

namespace Contracts.Data {
	[DataContract]
	public class IssuedFileSet: ISynergyEntity {

		/// <summary>
		/// New sets start at version 1; DataContractSerializer skips constructors, so deserialized
		/// sets take the version from the data instead.
		/// </summary>
		public IssuedFileSet() {
			set_version = 1;
		}

		[DataMember]
		[PropertyExpression("Job", ReturnAs = typeof(ProjectInfo))]
		public EntityID project_id { get; set; }

		[DataMember]
		[PropertyExpression("Name")]
		public string name { get; set; }

		[DataMember]
		[PropertyExpression("Description")]
		public string description { get; set; }

		[DataMember]
		[PropertyExpression("CreatedBy", ReturnAs = typeof(ContactInfo))]
		public ContactInfo created_by { get; set; }

		[DataMember]
		[PropertyExpression("CreatedDate")]
		public DateTime created_date_utc { get; set; }

		[DataMember]
		public IssueStructure structure_root { get; set; }

		[DataMember]
		public bool has_issues { get; set; }

		[DataMember]
		[PropertyExpression("FileSetType", ReturnAs = typeof(IssuedFileSetType))]
		public EntityID type_id { get; set; }

		[DataMember]
		[PropertyExpression("Version")]
		public int set_version { get; set; }
		
		[DataMember]
		public bool add_all_referenced_files;
		[DataMember]
		public List<IssuedFileSetVersion> versions;

		[DataMember]
		public EntityID id { get; set; }

		/// <summary>
		/// Not a DataMember, so it is never serialized; the value is fixed in code.
		/// </summary>
		public EntityType Type {
			get {
				return EntityType.FileSet;
			}
		}
	}
}

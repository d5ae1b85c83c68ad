/*
 * Records one issue of a file set: who issued it, when, to which contacts, by which action, a
 * note, the set version, and an optional transmittal held as a stream with its file name. It is an
 * ISynergyEntity typed IssuedFileSetDetails and exposes attributes through IHasAttributes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Contracts.Data;
using Contracts.Expressions.Properties;

namespace Contracts.Data {
	[DataContract]
	public class IssuedFileSetIssueDetails: ISynergyEntity, IHasAttributes, IImportTarget {

		/// <summary>
		/// Starts at version 1 with an empty note and IssueActionType.None; attributes and
		/// issued_to stay null until assigned.
		/// </summary>
		public IssuedFileSetIssueDetails() {
			set_version = 1;
			additional_note = "";
			issue_action = IssueActionType.None;
		}

		[DataMember]
		public EntityID id { get; set; }

		[DataMember]
		public List<AttributeInfo> attributes { get; set; }

		#region Properties

		[DataMember]
		[PropertyExpression("IssuedBy")]
		public ContactInfo issued_by { get; set; }

		[DataMember]
		[PropertyExpression("IssueDate")]
		public DateTime issue_date { get; set; }

		[DataMember]
		public List<IssueContact> issued_to { get; set; }

		[DataMember]
		[PropertyExpression("IssueSet", ReturnAs = typeof(IssuedFileSet))]
		public EntityID issue_set_id { get; set; }

		[DataMember]
		[PropertyExpression("SentVia")]
		public IssueActionType issue_action { get; set; }

		[DataMember]
		[PropertyExpression("Note")]
		public string additional_note { get; set; }
		
		[DataMember]
		[PropertyExpression("SetVersion")]
		public int set_version { get; set; }

		/// <summary>
		/// The transmittal content is held in memory as a MemoryStream; transmittal_file_name names
		/// it.
		/// </summary>
		[DataMember]
		public MemoryStream transmittal_stream { get; set; }

		[DataMember]
		public string transmittal_file_name { get; set; }

		#endregion

		public EntityType Type {
			get {
				return EntityType.IssuedFileSetDetails;
			}
		}

	}
}

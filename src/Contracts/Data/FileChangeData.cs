/*
 * Holds a file's attribute changes for sending as a data contract; Copy produces a duplicate with
 * its own collections.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	[DataContract, System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class FileChangeData
	{
		[DataMember]
		public string description = "";

		[DataMember]
		public AttributeValueCollection file_attribs;
		[DataMember]
		public HashSet<EntityID> file_attribs_to_remove;

		[DataMember]
		public AttributeValueCollection file_change_attribs;

		[DataMember]
		public WorkflowNonAttributeCaptureData workflow_capture_data;

		public FileChangeData Copy()
		{
			// New attribute collections and a new hash set are built, so edits to the copy leave
			// the source alone. A null removal set stays null, and workflow_capture_data is
			// shared.
			return new FileChangeData()
			{
				description = this.description,
				file_change_attribs = new AttributeValueCollection(this.file_change_attribs),
				file_attribs = new AttributeValueCollection(this.file_attribs),
				file_attribs_to_remove = this.file_attribs_to_remove != null ? new HashSet<EntityID>(this.file_attribs_to_remove) : null,
				workflow_capture_data = this.workflow_capture_data
			};
		}
	}
}

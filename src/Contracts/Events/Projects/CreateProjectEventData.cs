/*
 * Serializable project creation request: name, description, parent, attributes, categories,
 * workflow capture data, an optional project to copy from, and several flags.
 */
using Contracts.Data;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Events.Projects
{
	[DataContract]
	public class CreateProjectEventData : EventData
	{
		[DataMember]
		public string project_name;

		[DataMember]
		public string project_description;

		[DataMember]
		public EntityID parent_project_id;

		[DataMember]
		public AttributeValueCollection attributes;

		[DataMember]
		public bool has_cover_image;

		[DataMember]
		public IEnumerable<EntityID> categories;

		[DataMember]
		public bool always_display_parent;

		[DataMember]
		public bool inherits_file_naming_rules;

		[DataMember]
		public EntityID copy_from_id;

		[DataMember]
		public WorkflowNonAttributeCaptureData capture_data;

		[DataMember]
		public bool delete_locked;

		/// <summary>
		/// rule_set_id starts at -1 and inherit_permissions starts at true when the caller leaves
		/// them unset.
		/// </summary>
		[DataMember]
		public long rule_set_id = -1;

		[DataMember]
		public bool inherit_permissions = true;
	}
}

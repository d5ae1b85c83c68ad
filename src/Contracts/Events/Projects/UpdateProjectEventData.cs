/*
 * Serializable bundle of changes to one project, whose id comes from ProjectEventData. Most
 * changes come as pairs of collections, one to add or change and one to delete, covering user and
 * group access, attributes, change and file attributes, naming sets, categories and roles.
 * Alongside these it carries settings for the cover image, dashboard, transmittal, triggers, map,
 * CAD layout and download dependencies.
 */
using Contracts.Data;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Events.Projects
{
	[DataContract]
	public class UpdateProjectEventData : ProjectEventData
	{
		[DataMember]
		public BasicProjectInfo info;

		[DataMember]
		public List<EntityPermission> changed_user_access;

		[DataMember]
		public HashSet<EntityID> deleted_user_access;

		[DataMember]
		public List<EntityPermission> changed_group_access;

		[DataMember]
		public HashSet<EntityID> deleted_group_access;

		[DataMember]
		public List<AttributeInfo> set_attributes;

		[DataMember]
		public HashSet<EntityID> remove_attributes;

		[DataMember]
		public Dictionary<AttributeInfo, List<string>> set_change_attributes;

		[DataMember]
		public List<EntityID> remove_change_attributes;

		[DataMember]
		public Dictionary<AttributeInfo, List<string>> set_file_attributes;

		[DataMember]
		public List<EntityID> remove_file_attributes;

		[DataMember]
		public bool has_cover_image;

		/// <summary>
		/// image_file and ignore_cover_image have no DataMember attribute, so they are not
		/// serialized and exist only on the in-memory object.
		/// </summary>
		public string image_file = null;
		public bool ignore_cover_image;

		[DataMember]
		public List<NamingRuleSet> modified_naming_sets;

		[DataMember]
		public Dictionary<EntityID, string> deleted_naming_sets;

		[DataMember]
		public HashSet<EntityID> categories_to_remove;

		[DataMember]
		public HashSet<EntityID> categories_to_add;

		[DataMember]
		public ProjectNamingRule naming_rule;

		/// <summary>
		/// Maps each role id to an int paired with that role's permission list.
		/// </summary>
		[DataMember]
		public Dictionary<EntityID, Tuple<int, List<EntityPermission>>> changed_roles;

		[DataMember]
		public HashSet<EntityID> deleted_roles;

		[DataMember]
		public bool dashboard_updated;

		[DataMember]
		public string dashboard_header;

		[DataMember]
		public long cover_image_size;

		[DataMember]
		public WorkflowNonAttributeCaptureData workflow_capture_data;

		[DataMember]
		public bool transmittal_updated;

		[DataMember]
		public Contracts.Data.TransmittalCoverTemplate transmittal_template;

		[DataMember]
		public List<TriggerWorkflow> triggers;

		[DataMember]
		public MapSettingData map_data;

		[DataMember]
		public Events.CADLayoutTemplates.CADLayoutTemplateSaveEventData cad_layout_template_data;

		[DataMember]
		public DownloadDependencyRuleSetSaveData download_dependency_rule_set_data;

		[DataMember]
		public string cad_publish_output_path;

		/// <summary>
		/// Starts at 0, whereas CreateProjectEventData.rule_set_id starts at -1.
		/// </summary>
		[DataMember]
		public long file_store_rule_set_id = 0;
	}
}

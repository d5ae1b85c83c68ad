/*
 * Carries a whole folder save on top of the project data from ProjectEventData; is_creating marks
 * whether the folder is being created. Most changes travel as pairs: records to set beside IDs to
 * delete, for file-change attributes, file attributes and folder attributes. Naming rule sets
 * follow the same split, with deletions keyed by ID. Permission changes are split by user, group
 * and role. Changed entries come as EntityPermission lists and deleted ones as HashSets of IDs, so
 * a repeated ID counts once. Workflow capture data, CAD layout template changes and download
 * dependency rules ride along as nested payloads, so one message can carry the full edit.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Contracts.Data;
using Contracts.Events.CADLayoutTemplates;
using Contracts.Events.Projects;

namespace Contracts.Events.Folders
{

    [DataContract]
    public class FolderEventData : ProjectEventData
    {
        [DataMember]
        public string folder_name;
        [DataMember]
        public bool is_creating;
        [DataMember]
        public EntityID folder_id;
        [DataMember]
        public List<string> extensions;
        [DataMember]
        public bool inherit_permissions;
        [DataMember]
        public bool inherit_file_attributes;
        [DataMember]
        public bool inherit_file_naming_rules;
        [DataMember]
        public List<EntityPermission> changed_user_access;
        [DataMember]
        public List<EntityPermission> changed_group_access;
        [DataMember]
        public List<EntityID> file_change_attribs_to_delete;
        [DataMember]
        public List<AttributeInfo> file_change_attribs_to_set;
        [DataMember]
        public List<EntityID> file_attribs_to_delete;
        /// <summary>
        /// Maps each attribute to a list of strings. As a dictionary, it holds at most one entry
        /// per key, as judged by AttributeInfo's equality.
        /// </summary>
        [DataMember]
        public Dictionary<AttributeInfo, List<string>> file_attribs_to_set;
        [DataMember]
        public List<EntityID> folder_attribs_to_delete;
        [DataMember]
        public List<AttributeInfo> folder_attribs_to_set;
        [DataMember]
        public List<NamingRuleSet> modified_naming_sets;
        /// <summary>
        /// Deleted naming sets are keyed by ID, each with a string beside it.
        /// </summary>
        [DataMember]
        public Dictionary<EntityID, string> deleted_naming_sets;
        [DataMember]
        public bool is_managed;
        [DataMember]
        public List<EntityPermission> changed_role_access;
        [DataMember]
        public EntityID create_from_other_folder_id;
        [DataMember]
        public HashSet<EntityID> deleted_group_access;
        [DataMember]
        public HashSet<EntityID> deleted_role_access;
        [DataMember]
        public HashSet<EntityID> deleted_user_access;
        [DataMember]
        public WorkflowNonAttributeCaptureData workflow_capture_data;
        [DataMember]
        public CADLayoutTemplateSaveEventData cad_layout_template_data;
        [DataMember]
        public DownloadDependencyRuleSaveData download_dependency_rule_data;
    }

}

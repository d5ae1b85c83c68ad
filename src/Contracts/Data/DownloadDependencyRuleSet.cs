/*
 * Data contracts for download dependency rules, grouped into named rule sets tied to file
 * extensions and an owner, plus save payloads and a dependency result. Save payloads send added or
 * modified items as whole objects and deletions only as IDs, in separate lists. No type here has
 * logic; all state is held in public fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public class DownloadDependencyRuleSet
    {
        [DataMember]
        public EntityID Id;

        [DataMember]
        public String Name;

        [DataMember]
        public String FileExtensions;

        /// <summary>
        /// Rules belong to the set, yet each rule also carries its own OwnerType and OwnerID.
        /// </summary>
        [DataMember]
        public List<DownloadDependencyRule> Rules;

        [DataMember]
        public DownloadDependencyRuleOwnerType OwnerType;

        [DataMember]
        public EntityID OwnerID;
    }

    [DataContract]
    public class DownloadDependencyRule
    {
        [DataMember]
        public EntityID Id;

        [DataMember]
        public String Name;

        [DataMember]
        public DownloadDependencyRuleType Type;

        /// <summary>
        /// A rule holds both a folder ID and a file ID field; which ones are set is not enforced
        /// here.
        /// </summary>
        [DataMember]
        public EntityID SpecificFolderID;

        [DataMember]
        public EntityID SpecificFileID;

        [DataMember]
        public String FolderRelativePath;

        [DataMember]
        public DownloadDependencyRuleOwnerType OwnerType;

        [DataMember]
        public EntityID OwnerID;
    }

    [DataContract]
    public class DownloadDependencyRuleSaveData
    {
        [DataMember]
        public List<DownloadDependencyRule> add_or_modified_download_dependency_rules;
        [DataMember]
        public List<EntityID> deleted_download_dependency_rule_ids;
    }

    [DataContract]
    public class DownloadDependencyRuleSetSaveData
    {
        [DataMember]
        public List<DownloadDependencyRuleSet> add_or_modified_download_dependency_rule_sets;
        [DataMember]
        public List<EntityID> deleted_download_dependency_rule_set_ids;
    }

    

    [DataContract]
    public class DependencyInfo
    {
        [DataMember]
        public List<ProjectFolder> folder_info;

        [DataMember]
        public List<EntityID> file_ids;
    }

}

/*
 * Defines serializable payloads for td project operations. TDProjectEventData bundles everything
 * one save can change: project, folder and td project IDs, access changes per user, group and
 * role, attributes to set and delete, upload data, two nested SetSharedElementsEventData payloads,
 * a map file, workflow capture data and several mode settings. ServerOnlyTDProjectEventData
 * inherits all of these unchanged, so only its runtime type differs. TDProjectSnapshotEventData
 * carries just a td project ID and a description.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Contracts.Data;
using Contracts.Events.Files;

namespace Contracts.Events.TDProjects
{
    /// <summary>
    /// Event Data class for setting TDProjects.
    /// </summary>
    [DataContract]
    public class TDProjectEventData : EventData
    {
        [DataMember]
        public EntityID project_id;

        [DataMember]
        public EntityID folder_id;

        [DataMember]
        public EntityID td_project_id;

        /// <summary>
        /// Access changes come as three pairs, each a list of changed EntityPermission entries plus
        /// a HashSet of removed IDs, so an ID listed twice for removal is kept once.
        /// </summary>
        [DataMember]
        public List<EntityPermission> changed_user_access;

        [DataMember]
        public HashSet<EntityID> deleted_user_access;

        [DataMember]
        public List<EntityPermission> changed_group_access;

        [DataMember]
        public HashSet<EntityID> deleted_group_access;

        [DataMember]
        public List<EntityPermission> changed_role_access;

        [DataMember]
        public HashSet<EntityID> deleted_role_access;

        [DataMember]
        public List<AttributeInfo> attribs;

        [DataMember]
        public List<EntityID> attribs_to_del;

        [DataMember]
        public List<ChangeData> upload_data;

        /// <summary>
        /// Nests two whole SetSharedElementsEventData objects, which are serialized inside this
        /// payload rather than sent as events of their own.
        /// </summary>
        [DataMember]
        public SetSharedElementsEventData model_sharing_data;

        [DataMember]
        public SetSharedElementsEventData tin_sharing_data;

        [DataMember]
        public EntityID map_file;

        [DataMember]
        public TDProjectMapFileMode map_file_mode;

        [DataMember]
        public WorkflowNonAttributeCaptureData workflow_capture_data;

        [DataMember]
        public bool inherit_file_attribs;

        [DataMember]
        public TDCustomisationMode customisation_mode;

        [DataMember]
        public DownloadDependencyRuleSaveData download_dependency_rule_data;

        [DataMember]
        public bool use_old_shares_when_disconnected;

        /// <summary>
        /// These three defaults apply only when the object is built in code; a
        /// DataContractSerializer read without these members leaves project_name null and both
        /// enums at their zero values.
        /// </summary>
        [DataMember]
        public TDProjectVersion project_version = TDProjectVersion.Undefined;

        [DataMember]
        public string project_name = "";

        [DataMember]
        public TDProjectType proj_type = TDProjectType.NetworkRedirect;

        #region Constructors

        public TDProjectEventData() : base()
        {
        }

        #endregion
    }

    /// <summary>
    /// Event Data class for setting TDProjects using in service-side utilities where users can't control the options
    /// exposed.
    /// </summary>
    [DataContract]
    public class ServerOnlyTDProjectEventData : TDProjectEventData
    {
        #region Constructors

        public ServerOnlyTDProjectEventData() : base()
        {
        }

        #endregion
    }

    /// <summary>
    /// Event Data class for taking TDProject snapshots.
    /// </summary>
    [DataContract]
    public class TDProjectSnapshotEventData : EventData
    {
        [DataMember]
        public EntityID td_project_id;

        [DataMember]
        public string description = "";

        #region Constructors

        public TDProjectSnapshotEventData() : base()
        {
        }

        #endregion
    }
}

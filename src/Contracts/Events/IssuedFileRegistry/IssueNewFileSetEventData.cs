/*
 * Describes a new issued file set: name, description, project, type, file versions keyed by file
 * id, attribute values, a structure, and a referenced-files flag.
 */
namespace Contracts.Events.IssuedFileRegistry
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class IssueNewFileSetEventData : EventData
    {
        [DataMember]
        public string name = "";
        [DataMember]
        public string description = "";
        [DataMember]
        public EntityID project_id;
        [DataMember]
        public EntityID type_id;
        /// <summary>
        /// Maps each file id to the version to include, and a file can carry only one version
        /// because keys are unique.
        /// </summary>
        [DataMember]
        public Dictionary<EntityID, int> file_versions;
        [DataMember]
        public AttributeValueCollection attrib_vals;
        /// <summary>
        /// Obsolete, do not use
        /// </summary>
        [DataMember]
        [Obsolete("issue_to is no longer used as IssueNewFileSetEvent only creates issued file sets and doesn't issue the files")]
        public Dictionary<EntityID, IssueSendMode> issue_to;
        [DataMember]
        public IssueStructure structure;
        /// <summary>
        /// This flag is false unless the sender sets it.
        /// </summary>
        [DataMember]
        public bool add_all_referenced_files;
    }
}

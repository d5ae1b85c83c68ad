/*
 * Selects which data kinds to reindex, one flag each, narrowed by a constraint entity id and type.
 */
using System.Runtime.Serialization;

using Contracts.Data;

namespace Contracts.Events
{
    [DataContract]
    public class ReindexDataEvent : EventData
    {
        [DataMember] public bool reindex_projects;
        [DataMember] public bool reindex_files;
        [DataMember] public bool reindex_contacts;
        [DataMember] public bool reindex_companies;
        [DataMember] public bool reindex_tasks;
        [DataMember] public bool reindex_file_headers;
        [DataMember] public EntityID constraint_id; 
        [DataMember] public EntityType constraint_type;
        /// <summary>
        /// This field has no DataMember attribute, so DataContractSerializer does not carry it, and
        /// a received payload always holds false.
        /// </summary>
        public bool skip_project_folders;
    }

}

/*
 * Requests one folder, optionally with its subfolders, at folder_version, which is -1 unless set.
 * skip_files is a set of file IDs, so a repeated ID counts once.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Contracts.Data;
using Contracts.Events.Projects;

namespace Contracts.Events.Folders
{

    [DataContract]
    public class GetFolderEventData : EventData
    {
        [DataMember]
        public EntityID folder_id;
        [DataMember]
        public bool get_sub_folders;
        [DataMember]
        public int folder_version = -1;
        [DataMember]
        public bool ignore_references_and_associated_files;
        [DataMember]
        public HashSet<EntityID> skip_files;
    }

}

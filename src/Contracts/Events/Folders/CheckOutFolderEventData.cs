/*
 * Requests a check-out of one folder, with a flag to deliver it and a version to deliver.
 * skip_files is a set of file IDs, so a repeated ID counts once.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Contracts.Data;
using Contracts.Events.Projects;

namespace Contracts.Events.Folders
{

    [DataContract]
    public class CheckOutFolderEventData : EventData
    {
        [DataMember]
        public EntityID folder_id;
        [DataMember]
        public bool deliver_folder;
        /// <summary>
        /// Starts at -1 unless the sender sets a version.
        /// </summary>
        [DataMember]
        public int delivery_version = -1;
        [DataMember]
        public HashSet<EntityID> skip_files;
    }

}

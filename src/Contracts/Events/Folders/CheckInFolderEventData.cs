/*
 * Carries a folder check-in: the folder ID, per-file change data, task updates, transfer mode, a
 * description and whether to keep the folder checked out afterwards.
 * ServerOnlyCheckInFolderEventData adds no members, so only its runtime type sets it apart.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Contracts.Data;
using Contracts.Events.Files;
using Contracts.Events.Projects;

namespace Contracts.Events.Folders
{

    [DataContract]
    public class CheckInFolderEventData : EventData
    {
        [DataMember]
        public EntityID folder_id;
        [DataMember]
        public bool keep_check_out;
        [DataMember]
        public List<TaskUpdate> task_updates;
        /// <summary>
        /// Starts as an empty list, so code building the event can append to it without first
        /// creating one.
        /// </summary>
        [DataMember]
        public List<ChangeData> change_file_data = new List<ChangeData>();
        [DataMember]
        public DataTransferMode mode;
        [DataMember]
        public string description = "";
        /// <summary>
        /// Has no initializer, so it is 0 unless set.
        /// </summary>
        [DataMember]
        public long local_zip_event_id;

    }

    [DataContract]
    public class ServerOnlyCheckInFolderEventData : CheckInFolderEventData
    {
    }

}

/*
 * Carries a check-in of one TD project: change data, task updates, transfer mode, a description
 * and whether to keep the check-out. ServerOnlyCheckInTDProjectEventData adds no members, so only
 * its runtime type distinguishes it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Contracts.Data;
using Contracts.Events.Files;
using Contracts.Events.Projects;

namespace Contracts.Events.TDProjects
{
    [DataContract]
    public class CheckInTDProjectEventData : EventData
    {
        [DataMember]
        public EntityID project_id;
        
        [DataMember]
        public bool keep_check_out;

        [DataMember]
        public List<TaskUpdate> task_updates;

        /// <summary>
        /// Starts as an empty list, so items can be appended without first creating one.
        /// </summary>
        [DataMember]
        public List<ChangeData> change_data = new List<ChangeData>();

        [DataMember]
        public DataTransferMode mode;

        [DataMember]
        public string description = "";

        /// <summary>
        /// Starts at -1 unless set, whereas the folder check-in's field of the same name starts at
        /// 0.
        /// </summary>
        [DataMember]
        public long local_zip_event_id = -1;
    }

    [DataContract]
    public class ServerOnlyCheckInTDProjectEventData : CheckInTDProjectEventData
    {
    }
}

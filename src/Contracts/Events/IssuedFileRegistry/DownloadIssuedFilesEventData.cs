/*
 * Names an issue and maps file ids to path strings. The transmittal is included by default.
 */
namespace Contracts.Events.IssuedFileRegistry
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class DownloadIssuedFilesEventData : EventData
    {
        [DataMember]
        public EntityID Issue_id;
        [DataMember]
        public Dictionary<EntityID, string> file_path_list;
        [DataMember]
        public bool include_transmittal = true;
    }
}

/*
 * Renames one folder: folder_id picks it and folder_name carries the new name.
 */
using System.Runtime.Serialization;

using Contracts.Data;
using Contracts.Events.Projects;

namespace Contracts.Events.Folders
{
    [DataContract]
    public class RenameFolderEventData : EventData
    {
        [DataMember]
        public EntityID folder_id;
        [DataMember]
        public string folder_name;
    }

}

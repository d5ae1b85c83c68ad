/*
 * Names a folder to delete. full_purge is false unless set, so a full purge must be asked for
 * explicitly.
 */
using System.Runtime.Serialization;

using Contracts.Data;
using Contracts.Events.Projects;

namespace Contracts.Events.Folders
{
    [DataContract]
    public class DeleteFolderEventData : EventData
    {
        [DataMember]
        public EntityID folder_id;
        [DataMember]
        public bool full_purge;
    }

}

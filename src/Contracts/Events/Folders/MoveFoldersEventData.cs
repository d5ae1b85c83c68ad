/*
 * Moves several folders, listed by ID, to one destination. is_destination_folder says whether
 * destination_id is to be read as a folder ID.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Contracts.Data;
using Contracts.Events.Projects;

namespace Contracts.Events.Folders
{

    [DataContract]
    public class MoveFoldersEventData : EventData
    {
        [DataMember]
        public EntityID destination_id;
        [DataMember]
        public bool is_destination_folder;
        [DataMember]
        public List<EntityID> folder_ids;
    }

}

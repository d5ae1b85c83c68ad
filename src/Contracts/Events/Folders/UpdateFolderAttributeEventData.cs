/*
 * Edits only the folder-level attributes of one folder, sending attribute records to set and
 * attribute IDs to delete.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Contracts.Data;
using Contracts.Events.Projects;

namespace Contracts.Events.Folders
{

    [DataContract]
    public class UpdateFolderAttributeEventData : EventData
    {
        [DataMember]
        public EntityID folder_id;
        [DataMember]
        public List<EntityID> folder_attribs_to_delete;
        [DataMember]
        public List<AttributeInfo> folder_attribs_to_set;
    }

}

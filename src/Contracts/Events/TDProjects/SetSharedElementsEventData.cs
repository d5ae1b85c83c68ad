/*
 * Holds a TD project's sharing changes and the TDUploadData record. Elements to unshare go by ID,
 * while elements to share travel as full TDElement records. Each permission change maps an element
 * to entity types, and each type to a list of entity IDs to add or remove.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Contracts.Data;

namespace Contracts.Events.TDProjects
{
    [DataContract]
    public class SetSharedElementsEventData : EventData
    {
        [DataMember]
        public EntityID td_project_id;

        [DataMember]
        public List<EntityID> unshare_elements;

        [DataMember]
        public List<TDElement> share_elements;

        [DataMember]
        public Dictionary<TDElement, Dictionary<EntityType, List<EntityID>>> permissions_to_add;

        [DataMember]
        public Dictionary<TDElement, Dictionary<EntityType, List<EntityID>>> permissions_to_remove;
    }

    [DataContract]
    public class TDUploadData
    {
        [DataMember]
        public string dest_data;

        [DataMember]
        public bool is_folder;

        [DataMember]
        public long local_event_id;

        /// <summary>
        /// Both dates start at DateTime.MinValue unless set. local_event_id and is_folder start at
        /// 0 and false.
        /// </summary>
        [DataMember]
        public DateTime creation_date_utc = DateTime.MinValue;

        [DataMember]
        public DateTime modified_date_utc = DateTime.MinValue;
    }
}

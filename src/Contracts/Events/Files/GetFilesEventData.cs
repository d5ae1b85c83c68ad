/*
 * Requests files through two dictionaries keyed by EntityID, one mapping to an int and one to the
 * client's last local event id, together with two flags that are false unless set.
 */
namespace Contracts.Events.Files
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class GetFilesEventData : EventData
    {
        /// <summary>
        /// Both dictionaries start empty, and each id can appear only once per dictionary because
        /// keys are unique.
        /// </summary>
        [DataMember]
        public Dictionary<EntityID, int> file_ids = new Dictionary<EntityID, int>();
        // EntityID -> last_local_event_id
        [DataMember]
        public Dictionary<EntityID, long> client_ids = new Dictionary<EntityID, long>();

        [DataMember]
        public bool inherit_attributes;
        [DataMember]
        public bool error_on_managed_folder;
    }
}

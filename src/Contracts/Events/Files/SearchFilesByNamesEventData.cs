/*
 * Searches by a list of file names that starts empty, optionally limited by an entity id and a
 * SearchLimitOption.
 */
namespace Contracts.Events.Files
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class SearchFilesByNamesEventData : EventData
    {
        [DataMember]
        public List<string> file_names = new List<string>();
        [DataMember]
        public EntityID limit_id;
        [DataMember]
        public SearchLimitOption limit_option;
    }
}

/*
 * Carries a search query with a scope limit made of an id and an option, plus the flags
 * flatten_attributes and new_method, which are false unless set.
 */
namespace Contracts.Events.Files
{
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class SearchFilesEventData : EventData
    {
        [DataMember]
        public SearchQuery query;
        [DataMember]
        public EntityID limit_id;
        [DataMember]
        public SearchLimitOption limit_option;
        [DataMember]
        public bool flatten_attributes;
        [DataMember]
        public bool new_method;
    }
}

/*
 * Carries a user search query and a flag for whether to return attributes.
 */
namespace Contracts.Events.Users
{
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class SearchUsersEventData : EventData
    {
        [DataMember]
        public SearchQuery query;
        [DataMember]
        public bool retrieve_attributes;
    }
}

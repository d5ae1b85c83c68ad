/*
 * Carries a contact search query and a flag saying whether matches come back with their
 * attributes.
 */
using System.Runtime.Serialization;

using Contracts.Data;

namespace Contracts.Events.Contacts
{

    [DataContract]
    public class SearchContactsEventData : EventData
    {
        [DataMember]
        public SearchQuery query;
        [DataMember]
        public bool retrieve_attributes;
    }

}

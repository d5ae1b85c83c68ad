/*
 * Holds a sort key for contact data and the request for the contact list, whose chunk_size
 * defaults to 100.
 */
using System.Runtime.Serialization;

using Contracts.Data;

namespace Contracts.Events.Contacts
{
    [DataContract]
    public class ContactDataSortKey
    {
        [DataMember]
        public ContactDataSortKeyType key_type;
        [DataMember]
        public EntityID attribute_id;
        /// <summary>
        /// Sorting is ascending unless this is set to false.
        /// </summary>
        [DataMember]
        public bool ascending = true;
    }

    [DataContract]
    public class GetContactListEventData : EventData
    {
        [DataMember]
        public int chunk_size = 100;
    }

}

/*
 * Asks for the stored image of one contact, named by its ID.
 */
using System.Runtime.Serialization;

using Contracts.Data;

namespace Contracts.Events.Contacts
{
    [DataContract]
    public class GetContactImageEventData : EventData
    {
        [DataMember]
        public EntityID contact_id;
    }

}

/*
 * Names by ID the one user to delete.
 */
using System.Runtime.Serialization;

using Contracts.Data;

namespace Contracts.Events.Contacts
{
    [DataContract]
    public class DeleteUserEventData : EventData
    {
        [DataMember]
        public EntityID user_id;
    }
}

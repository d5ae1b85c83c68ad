/*
 * Pairs a user id with a project id, plus a clear flag that is false unless set.
 */
namespace Contracts.Events.Users
{
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class AllocatePersonalProjectEventData : EventData
    {
        [DataMember]
        public EntityID user_id;
        [DataMember]
        public EntityID project_id;
        [DataMember]
        public bool clear;
    }
}

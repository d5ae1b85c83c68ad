/*
 * Carries the old and the new password as plain strings.
 */
namespace Contracts.Events.Users
{
    using System.Runtime.Serialization;

    [DataContract]
    public class ChangeUserPasswordEventData : EventData
    {
        [DataMember]
        public string old_password;
        [DataMember]
        public string new_password;
    }
}

/*
 * Carries the user ID and name for a password reset request.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public class PasswordResetRequest
    {
        [DataMember]
        public EntityID UserId;

        [DataMember]
        public string Name;
    }
}

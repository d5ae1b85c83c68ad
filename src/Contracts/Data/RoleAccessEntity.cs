/*
 * Data contract enum with two members: User (0) and Role (1).
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum RoleAccessEntity
    {
        [EnumMember]
        User,
        [EnumMember]
        Role
    }
}

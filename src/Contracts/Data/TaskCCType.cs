/*
 * Data contract enum with three members: Contact (0), Group (1) and Role (2).
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum TaskCCType
    {
        [EnumMember]
        Contact,
        [EnumMember]
        Group,
        [EnumMember]
        Role
    }
}

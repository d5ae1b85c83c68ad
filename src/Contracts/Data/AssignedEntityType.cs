/*
 * Kinds of entity something can be assigned to, serialized as a data contract.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum AssignedEntityType
    {
        [EnumMember]
        Contact,
        [EnumMember]
        ProjectTeam,
        [EnumMember]
        Group,
    }
}

/*
 * Group kinds Default, Custom and ActiveDirectory, serialized by member name; Default is the zero
 * value.
 */
using System.Runtime.Serialization;
using System.Reflection;

namespace Contracts.Data
{
    [DataContract]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum GroupType
    {
        [EnumMember]
        Default,
        [EnumMember]
        Custom,
        [EnumMember]
        ActiveDirectory
    }
}

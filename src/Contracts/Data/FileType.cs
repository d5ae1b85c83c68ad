/*
 * Marks a file as Normal, the zero default, or Linked; serialized by member name across the data
 * contract.
 */
using System.Reflection;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum FileType
    {
        [EnumMember]
        Normal,
        [EnumMember]
        Linked
    }
}

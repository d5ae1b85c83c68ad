/*
 * Folder states OK, Deleted and CheckedOut, serialized by member name; OK is zero, the value of an
 * unset field.
 */
using System.Reflection;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum FolderState
    {
        [EnumMember]
        OK,
        [EnumMember]
        Deleted,
        [EnumMember]
        CheckedOut
    }
}

/*
 * Kinds of change recorded against a file, serialized by member name, with None as the zero
 * default.
 */
using System.Runtime.Serialization;
using System.Reflection;

namespace Contracts.Data
{
    [DataContract]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum FileChangeType
    {
        [EnumMember]
        None,
        [EnumMember]
        Add,
        [EnumMember]
        Change,
        [EnumMember]
        Delete,
        [EnumMember]
        Move,
        [EnumMember]
        Rename,
        [EnumMember]
        Replicate,
        [EnumMember]
        Restore,
        [EnumMember]
        Copy,
        /// <summary>
        /// Last, at 9; inserting members anywhere else would renumber any values stored as
        /// integers.
        /// </summary>
        [EnumMember]
        ChangeAttributes
    }
}

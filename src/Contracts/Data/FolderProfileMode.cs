/*
 * Where a folder profile applies from: the folder alone, or inherited from the folder, project or
 * system; FolderOnly is zero.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum FolderProfileMode
    {
        [EnumMember]
        FolderOnly,
        [EnumMember]
        FolderInherit,
        [EnumMember]
        ProjectInherit,
        [EnumMember]
        SystemInherit
    }
}

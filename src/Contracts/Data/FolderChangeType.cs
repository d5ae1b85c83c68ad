/*
 * Folder change kinds; there is no None member, so the zero default means Add.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum FolderChangeType
    {
        [EnumMember]
        Add,
        [EnumMember]
        Change,
        [EnumMember]
        Delete
    }
}

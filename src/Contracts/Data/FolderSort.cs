/*
 * Sort direction; None is -1, so the zero default is Ascending, not None.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum FolderSort
    {
        [EnumMember]
        None = -1,
        [EnumMember]
        Ascending = 0,
        [EnumMember]
        Descending = 1
    }
}

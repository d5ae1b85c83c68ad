using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum FileListViewMode
    {
        [EnumMember]
        Details, // a list with columns
        [EnumMember]
        LargeIcons // thumbnail preview
    }
}

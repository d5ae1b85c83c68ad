/*
 * Kinds of change a change description can record, covering files, task items, folders and
 * projects.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum ChangeDescriptionType
    {
        [EnumMember]
        FileAdded,
        [EnumMember]
        FileChanged,
        [EnumMember]
        TaskItemChanged,
        [EnumMember]
        FolderChanged,
        [EnumMember]
        TDModelProjectChanged
    }
}

/*
 * Columns a folder file list can show, serialized by member name; values run from 0 to 14 in
 * declaration order, with Name first and FileType last.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum FolderColumnType
    {
        [EnumMember]
        Name,
        [EnumMember]
        Version,
        [EnumMember]
        FileSize,
        [EnumMember]
        CheckedOut,
        [EnumMember]
        OutDated,
        [EnumMember]
        State,
        [EnumMember]
        LastServerChange,
        [EnumMember]
        LastServerChangeBy,
        [EnumMember]
        FileAttribute,
        [EnumMember]
        ChangeAttribute,
        [EnumMember]
        Path,
        [EnumMember]
        Icon,
        [EnumMember]
        LastModifiedDate,
        [EnumMember]
        CreationDate,
        /// <summary>
        /// This member names a column and is separate from the Contracts.Data.FileType enum in the
        /// same namespace.
        /// </summary>
        [EnumMember]
        FileType
    }
}

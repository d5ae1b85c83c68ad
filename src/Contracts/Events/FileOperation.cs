/*
 * Kinds of file action carried in events: add, delete, check out and in, move, rename, restore and
 * copy, each data-contract serialisable.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Events
{
    [DataContract, Serializable]
    public enum FileOperation
    {
        [EnumMember]
        AddFile,
        [EnumMember]
        DeleteFile,
        [EnumMember]
        CheckOutFile,
        [EnumMember]
        CheckInFile,
        [EnumMember]
        MoveFile,
        [EnumMember]
        CheckInFileAttributesOnly,
        [EnumMember]
        RenameFile,
        [EnumMember]
        RestoreFile,
        [EnumMember]
        CopyFile,
        /// <summary>
        /// Values follow declaration order, so new members belong at the end.
        /// </summary>
        [EnumMember]
        CopyToNewVersion
    }
}

/*
 * Permission set as bit flags in which each member after None owns one bit, from List at bit 0 (1)
 * to CanModerateForum at bit 26 (67108864), so every member fits in an int. Grants combine with |;
 * for example, Read | Write = 2 | 4 = 6. A grant is tested with & or HasFlag.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [Flags]
    [DataContract]
    public enum RoleAccessType
    {
        /// <summary>
        /// None is 0, so HasFlag(None) is true for every value; test for no access by comparing
        /// with None instead.
        /// </summary>
        [EnumMember]
        None = 0,
        [EnumMember]
        List = 1 << 0,
        [EnumMember]
        Read = 1 << 1,
        [EnumMember]
        Write = 1 << 2,
        [EnumMember]
        Report = 1 << 3,
        [EnumMember]
        CreateFiles = 1 << 4,
        [EnumMember]
        CreateFolders = 1 << 5,
        [EnumMember]
        CreateProjects = 1 << 6,
        [EnumMember]
        CanLeaveNotes = 1 << 7,
        [EnumMember]
        CanUpdateAttributes = 1 << 8,
        [EnumMember]
        Admin = 1 << 9,
        [EnumMember]
        CreateTDProjects = 1 << 10,
        [EnumMember]
        CanPublish = 1 << 11,
        [EnumMember]
        CreateTasks = 1 << 12,
        [EnumMember]
        AssignTasks = 1 << 13,
        [EnumMember]
        EditTasks = 1 << 14,
        [EnumMember]
        DeleteTasks = 1 << 15,
        [EnumMember]
        ViewTDProjects = 1 << 16,
        [EnumMember]
        ShareTDProjects = 1 << 17,
        [EnumMember]
        OpenTDProjects = 1 << 18,
        [EnumMember]
        TimesheetManager = 1 << 19,
        [EnumMember]
        CanCreateWebDrop = 1 << 20,
        [EnumMember]
        CanCreateIssueSet = 1 << 21,
        [EnumMember]
        CanModifyIssueSet = 1 << 22,
        [EnumMember]
        CanIssueIssueSet = 1 << 23,
        [EnumMember]
        CanReadForum = 1 << 24,
        [EnumMember]
        CanWriteForum = 1 << 25,
        [EnumMember]
        CanModerateForum = 1 << 26
    }
}

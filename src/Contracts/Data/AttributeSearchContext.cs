/*
 * Flag set of attribute contexts a search can cover. Each member is a distinct power of two, so
 * contexts combine with bitwise OR.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [Flags]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum AttributeSearchContext
    {
        /// <summary>
        /// Bit value 1 is never assigned, so the lowest member is 2.
        /// </summary>
        [EnumMember]
        Unused = 1 << 1,
        [EnumMember]
        ProjectAttribute = 1 << 2,
        [EnumMember]
        FileAttribute = 1 << 3, 
        [EnumMember]
        FileChangeAttribute = 1 << 4,
        [EnumMember]
        FolderAttribute = 1 << 5,
        [EnumMember]
        ContactAttribute = 1 << 6,
        [EnumMember]
        TaskAttribute = 1 << 7,
        [EnumMember]
        CompanyAttribute = 1 << 8,
        [EnumMember]
        TDProject = 1 << 9
    }
}

/*
 * Kinds of data a package can hold, from attributes and task types through to change descriptions.
 * Each is an EnumMember, so data contracts send the member name, while the numeric values run 0 to
 * 20 in declaration order. Inserting a member in the middle shifts the number of every later
 * member, which affects anything that stores the number.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Events.Admin
{
    [DataContract, Serializable]
    public enum PackageDataType
    {
        [EnumMember]
        Attributes,
        [EnumMember]
        TaskTypes,
        [EnumMember]
        Projects,
        [EnumMember]
        IssuedFileSetTypes,
        [EnumMember]
        Contacts,
        [EnumMember]
        Groups,
        [EnumMember]
        Company,
        [EnumMember]
        ProjectTemplate,
        [EnumMember]
        SystemProjectAttributes,
        [EnumMember]
        SystemFileAttributes,
        [EnumMember]
        SystemTDProjectAttributes,
        [EnumMember]
        SystemCompanyAttributes,
        [EnumMember]
        SystemContactAttributes,
        [EnumMember]
        AttributeConstraints,
        [EnumMember]
        SystemFileNamingRules,
        [EnumMember]
        PermissionSets,
        [EnumMember]
        Categories,
        [EnumMember]
        FileLaunchers,
        [EnumMember]
        ClientDataCleaning,
        [EnumMember]
        ActiveCheckOutRules,
        [EnumMember]
        ChangeDescriptions
    }
}

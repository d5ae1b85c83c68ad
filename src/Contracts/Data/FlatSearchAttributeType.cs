/*
 * Fields a flat search can match on: file name, contents, dates and last editor; project name,
 * creation date, creator and category; and attributes.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum FlatSearchAttributeType
    {
        [EnumMember]
        FileName,
        [EnumMember]
        FileContents,
        [EnumMember]
        FileCreatedOn,
        [EnumMember]
        FileLastChangedOn,
        [EnumMember] 
        FileLastChangedBy,
        [EnumMember]
        ProjectName,
        [EnumMember]
        ProjectCreatedOn,
        [EnumMember]
        ProjectCreatedBy,
        [EnumMember]
        ProjectCategory,
        /// <summary>
        /// Attribute is last, at 9.
        /// </summary>
        [EnumMember]
        Attribute
    }
}

/*
 * Owner kinds for system attributes; None is value 0, so an unset field of this type reads as
 * None, and members serialize by name.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Events.Attributes
{
    [DataContract, Serializable]
    public enum SystemAttributesTarget
    {
        [EnumMember]
        None,
        [EnumMember]
        Project,
        [EnumMember]
        User,
        [EnumMember]
        ProjectFile,
        [EnumMember]
        TDProject,
        [EnumMember]
        Contact,
        [EnumMember]
        Company
    }

}

/*
 * Entity kinds an attribute can target, files, projects, folders or TDProjects, sent by name.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Events.Attributes
{
    [DataContract, Serializable]
    public enum AttributeTarget
    {
        [EnumMember]
        File,
        [EnumMember]
        Project,
        [EnumMember]
        Folder,
        [EnumMember]
        TDProject
    }
}

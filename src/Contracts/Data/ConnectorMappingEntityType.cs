/*
 * Entity kinds a connector can map, such as projects, contacts, tasks, files, folders and project
 * notes. Members are data-contract serialized by name, so renaming one changes the serialized
 * form.
 */
using System.Reflection;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    [Obfuscation (Exclude = true, ApplyToMembers = true)]
    public enum ConnectorMappingEntityType
    {
        [EnumMember]
        Project,
        [EnumMember]
        Contact,
        [EnumMember]
        Company,
        [EnumMember]
        Task,
        [EnumMember]
        File,
        [EnumMember]
        Folder,
        [EnumMember] 
        ProjectNote
    }
}

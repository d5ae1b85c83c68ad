/*
 * Scopes a folder profile reset can target: inherited folder, project and system levels, each in a
 * system and a user variant, plus two modes for the folder itself.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum FolderProfileResetMode
    {
        [EnumMember]
        InheritedFolderSystem,
        [EnumMember]
        InheritedFolderUser,
        [EnumMember]
        InheritedProjectSystem,
        [EnumMember]
        InheritedProjectUser,
        [EnumMember]
        InheritedSystem,
        [EnumMember]
        InheritedSystemUser,
        [EnumMember]
        Folder,
        [EnumMember]
        FolderSystem
    }
}

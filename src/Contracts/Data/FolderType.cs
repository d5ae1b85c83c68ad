/*
 * Folder kinds, serialized by member name across the data contract, with Normal as the zero
 * default and TDProjectFolder at 2.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Reflection;

namespace Contracts.Data
{
    [DataContract]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum FolderType
    {
        [EnumMember]
        Normal,
        [EnumMember]
        Managed,
        [EnumMember]
        TDProjectFolder
    }
}

/*
 * Whether a permission is set explicitly or through a permission set; Explicit is zero.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum PermissionType
    {
        [EnumMember]
        Explicit,
        [EnumMember]
        PermissionSet
    }
}

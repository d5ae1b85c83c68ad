/*
 * Value kinds for connector configuration entries, such as plain text, flag, password, file path
 * or date-time, serialized by name as a data contract.
 */
using System.Reflection;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    [Obfuscation (Exclude = true, ApplyToMembers = true)]
    public enum ConnectorConfigInfoType
    {
        [EnumMember]
        String,
        [EnumMember]
        Bool,
        [EnumMember]
        Password,
        [EnumMember]
        SynergyFilePath,
        [EnumMember]
        DateTime
    }
}

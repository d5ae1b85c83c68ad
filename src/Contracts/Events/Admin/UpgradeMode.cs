/*
 * Four upgrade modes; carries DataContract but not the Serializable attribute.
 */
using System.Runtime.Serialization;

namespace Contracts.Events.Admin
{
    [DataContract]
    public enum UpgradeMode
    {
        [EnumMember]
        ServerUpload,
        [EnumMember]
        ServerSelect,
        [EnumMember]
        FileSystem,
        [EnumMember]
        Web
    }

}

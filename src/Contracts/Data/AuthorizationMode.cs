/*
 * Authorization modes: Windows only, or mixed with other logins.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum AuthorizationMode
    {
        [EnumMember]
        Windows,
        [EnumMember]
        MixedMode
    }
}

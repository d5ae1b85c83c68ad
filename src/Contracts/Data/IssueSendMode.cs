/*
 * Recipient line for an issue send: To, the zero default, or CC.
 */
namespace Contracts.Data
{
    using System.Runtime.Serialization;

    [DataContract]
    public enum IssueSendMode
    {
        [EnumMember]
        To,
        [EnumMember]
        CC,
    }
}

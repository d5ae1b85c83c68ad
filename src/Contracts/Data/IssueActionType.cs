/*
 * Ways an issue can be acted on, from email or publishing to Outlook variants and internal
 * handling, with None as zero.
 */
namespace Contracts.Data
{
    using System.Runtime.Serialization;

    [DataContract]
    public enum IssueActionType
    {
        [EnumMember]
        None,
        [EnumMember]
        Email,
        [EnumMember]
        Publish,
        [EnumMember]
        Outlook,
        [EnumMember]
        OutlookPublish,
        [EnumMember]
        Internal
    }
}

/*
 * Ways CAD layouts can be tracked, from ignoring them to prompting or adding and removing them
 * automatically; each has a readable Description.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum CADLayoutTrackingMode
    {
        [EnumMember]
        [Description("Do not track")]
        Ignore,
        [EnumMember]
        [Description("Prompt to add or remove layouts")]
        PromptToAddAndRemove,
        [EnumMember]
        [Description("Automatically add or remove layouts")]
        AutoAddAndRemove
    }
}

using System.ComponentModel;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum CADLayoutTrackingMode
    {
        [Description("Do not track")]
        Ignore,
        [Description("Prompt to add or remove layouts")]
        PromptToAddAndRemove,
        [Description("Automatically add or remove layouts")]
        AutoAddAndRemove
    }
}

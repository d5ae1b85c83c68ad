using System.ComponentModel;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    /// <summary>
    /// Describes a dependency rule type
    /// </summary>
    [DataContract]
    public enum DownloadDependencyRuleType
    {
        /// <summary>
        /// A specific folder
        /// </summary>
        [EnumMember]
        [Description("specific folder")]
        SpecificFolder,
        /// <summary>
        /// A folder relative to a parent folder
        /// </summary>
        [EnumMember]
        [Description("folder via a relative path")]
        FolderRelativePath,
        /// <summary>
        /// A specific file
        /// </summary>
        [EnumMember]
        [Description("specific file")]
        SpecificFile
    }
}

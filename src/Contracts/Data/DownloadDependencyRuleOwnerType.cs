using System.Runtime.Serialization;

namespace Contracts.Data
{
    /// <summary>
    /// Describes the ownertype for a dependency rule.
    /// </summary>
    [DataContract]
    public enum DownloadDependencyRuleOwnerType
    {
        /// <summary>
        /// The dependency rule applies to a project
        /// </summary>
        [EnumMember]  
        Project,
        /// <summary>
        /// The dependency rule applies to a managed folder
        /// </summary>
        [EnumMember]  
        ManagedFolder,
        /// <summary>
        /// The dependency rule applies to a TDProject
        /// </summary>
        [EnumMember]  
        TDProject
    }
}

using System.Runtime.Serialization;

namespace Contracts.Data
{
    /// <summary>
    /// Dashboard types, don't rename - push back onto DB version
    /// </summary>
    [DataContract]
    public enum DashBoardDefinitionType
    {
        /// <summary>
        /// Project is 0 and so the default for an unset value.
        /// </summary>
        [EnumMember]
        Project,
        [EnumMember]
        System,
        [EnumMember]
        Default
    }
}

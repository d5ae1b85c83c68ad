using System.Runtime.Serialization;

namespace Contracts.Data
{
    /// <summary>
    /// None is 0, the default of StoredSearchQuery.limit_option.
    /// </summary>
    [DataContract]
    public enum SearchLimitOption
    {
        // no limit: the default value of a stored search has to be a member to be written as a data contract
        [EnumMember]
        None
    }
}

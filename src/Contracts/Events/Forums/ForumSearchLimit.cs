/*
 * Scope of a forum search: unrestricted, limited to one forum, or limited to one category.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Events.Forums
{
    [DataContract, Serializable]
    public enum ForumSearchLimit
    {
        [EnumMember]
        None,
        [EnumMember]
        Forum,
        [EnumMember]
        Category
    }

}

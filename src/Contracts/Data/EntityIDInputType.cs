/*
 * How entity IDs are supplied: none, an explicit list or a stored query, with fixed values 0 to 2.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum EntityIDInputType
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        List = 1,
        [EnumMember]
        StoredQuery = 2
    }
}

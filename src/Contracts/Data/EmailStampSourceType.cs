/*
 * Two sources for an email stamp, the project name or an attribute; ProjectName is the zero
 * default.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum EmailStampSourceType
    {
        [EnumMember]
        ProjectName,
        [EnumMember]
        Attribute
    }
}

/*
 * Data contract enum with two members: DateRange (0) and DateRangeWithFuture (1).
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum PrimitiveScriptInputType
    {
        [EnumMember]
        DateRange,
        [EnumMember]
        DateRangeWithFuture
    }
}

/*
 * Data contract enum with a single member, None, whose value is 0.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum ReportDeliveryMode
    {
        [EnumMember]
        None
    }
}

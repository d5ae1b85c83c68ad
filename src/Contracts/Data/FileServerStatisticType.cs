/*
 * Tags how a file server statistic value is to be read or formatted, from plain numbers to times,
 * ages, byte counts and text.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public enum FileServerStatisticType
    {
        [EnumMember]
        Long,
        [EnumMember]
        Double,
        [EnumMember]
        TimeSpan,
        [EnumMember]
        DateTime,
        [EnumMember]
        Age,
        [EnumMember]
        Bytes,
        [EnumMember]
        String
    }
}

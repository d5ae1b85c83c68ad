/*
 * Pairs a label with a data string, both serialized as data members of a statistic.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    [System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
    public class StatisticInfo
    {   
        [DataMember]
        public string label { get; set; }

        [DataMember]
        public string data { get; set; }
    }
}

/*
 * Database tuning approaches with fixed values: heuristic (0) or basic (1).
 */
using System.Reflection;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    [Obfuscation(Exclude = true)]
    public enum DBTuneMethod
    {
        [EnumMember]
        Heuristic = 0,
        [EnumMember]
        Basic = 1
    }
}

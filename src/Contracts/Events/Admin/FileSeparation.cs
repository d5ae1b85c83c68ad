/*
 * File separation choices, a single file or daily, monthly or yearly splits, sent by member name.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Events.Admin
{
    [DataContract, Serializable]
    public enum FileSeparation
    {
        [EnumMember]
        SingleFile,
        [EnumMember]
        Daily,
        [EnumMember]
        Monthly,
        [EnumMember]
        Yearly,
    }
}

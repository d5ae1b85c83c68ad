/*
 * Three-level setting (off, on or mandatory) for active checkout rules, carried by data contract.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Events.Admin
{
    [DataContract,Serializable]
    public enum ActiveCheckoutRulesMode
    {
        [EnumMember]
        Off,
        [EnumMember]
        On,
        [EnumMember]
        Mandatory
    }
}

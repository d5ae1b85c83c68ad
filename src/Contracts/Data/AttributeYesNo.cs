/*
 * Yes/No attribute value. No is 0 and Yes is 1, and it is marked serializable and a data contract.
 */
using System;
using System.Runtime.Serialization;
using System.Reflection;

namespace Contracts.Data
{
    [Serializable]
    [DataContract]
    [Obfuscation (Exclude = true, ApplyToMembers = true)]
    public enum AttributeYesNo
    {
        [EnumMember]
        No,
        [EnumMember]
        Yes
    }
}

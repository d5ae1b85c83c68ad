/*
 * Three workflow kinds; data contracts send members by name, so renaming one breaks exchange with
 * peers using the old name.
 */
using System;
using System.Runtime.Serialization;
using System.Reflection;

namespace Contracts.Data
{
    [DataContract, Serializable]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum WorkflowType
    {
        [EnumMember]
        Attribute,
        [EnumMember]
        TaskType,
        [EnumMember]
        Trigger 
    }
}

/*
 * Five workflow activity targets, marked so data contract serialization sends each member by name
 * and binary serialization is allowed.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract, Serializable]
    public enum WorkflowActivityTarget
    {
        [EnumMember]
        All,
        [EnumMember]
        File,
        [EnumMember]
        Job,
        [EnumMember]
        Folder,
        [EnumMember]
        TaskTypeState
    }
}

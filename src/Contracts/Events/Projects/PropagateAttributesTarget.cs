/*
 * Project counterpart of the folder enum of the same name: attached items or a specific set.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Events.Projects
{
    [DataContract, Serializable]
    public enum PropagateAttributesTarget
    {
        [EnumMember]
        AttachedToSource,
        [EnumMember]
        SpecificSet
    }
}

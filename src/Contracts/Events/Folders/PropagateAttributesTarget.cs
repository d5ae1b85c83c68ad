/*
 * Target for propagating folder attributes: whatever is attached to the source, or a specific set.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Events.Folders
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

/*
 * Carries attribute ids in a HashSet, so each id is held at most once.
 */
namespace Contracts.Events.IssuedFileRegistry
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class SetPromptAttributesEventData : EventData
    {
        [DataMember]
        public HashSet<EntityID> attributes;
    }
}

/*
 * Describes a preview-generation request that is scoped by an entity id and that entity's type,
 * with latest_only defaulting to true.
 */
using System.Runtime.Serialization;

namespace Contracts.Events.Files
{
    using Contracts.Data;

    [DataContract]
    public class GenPreviewsEventData : EventData
    {
        [DataMember]
        public EntityID constraint_id;

        [DataMember]
        public EntityType constraint_type;

        [DataMember]
        public bool latest_only = true;
    }
}

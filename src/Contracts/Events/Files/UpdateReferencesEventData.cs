/*
 * Maps each file id to its UpdateReferencesData, and each file has one entry because keys are
 * unique.
 */
namespace Contracts.Events.Files
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class UpdateReferencesEventData : EventData
    {
        [DataMember]
        public Dictionary<EntityID, UpdateReferencesData> file_references;
    }
}

/*
 * Carries a search for unmanaged references: the ids already known, the file extensions to
 * consider, and two separate scope limits, each a SearchLimitOption paired with an EntityID.
 */
namespace Contracts.Events.Files
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class FindUnmanagedReferencesEventData : EventData
    {
        [DataMember]
        public List<EntityID> known_ids;
        [DataMember]
        public List<string> extensions;
        [DataMember]
        public SearchLimitOption limit_type;
        [DataMember]
        public EntityID limit_id;
        /// <summary>
        /// This second limit applies to the files that may be referenced and is separate from
        /// limit_type and limit_id.
        /// </summary>
        [DataMember]
        public SearchLimitOption referenceable_files_limit;
        [DataMember]
        public EntityID reference_files_limit_id;
    }
}

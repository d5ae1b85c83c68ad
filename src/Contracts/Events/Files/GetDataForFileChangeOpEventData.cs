/*
 * Carries a list of file ids and a single folder id for fetching the data a file change operation
 * needs.
 */
namespace Contracts.Events.Files
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class GetDataForFileChangeOpEventData : EventData
    {
        [DataMember]
        public List<EntityID> file_ids;
        [DataMember]
        public EntityID folder_id;
    }
}

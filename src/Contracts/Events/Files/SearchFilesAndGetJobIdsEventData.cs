/*
 * Carries a search query, a flag for flattening attributes, and the maximum number of files per
 * job.
 */
namespace Contracts.Events.Files
{
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class SearchFilesAndGetJobIdsEventData : EventData
    {
        [DataMember]
        public SearchQuery query;
        [DataMember]
        public bool flatten_attributes;
        [DataMember]
        public int max_file_number_per_job;
    }
}

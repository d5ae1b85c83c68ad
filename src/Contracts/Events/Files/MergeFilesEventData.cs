/*
 * Carries a merge from one file id into another, with purge_original_file defaulting to true and
 * the rename flag defaulting to false.
 */
namespace Contracts.Events.Files
{
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class MergeFilesEventData : EventData
    {
        [DataMember]
        public EntityID from_file_id;
        [DataMember]
        public bool is_rename_to_deleted_file_name;
        [DataMember]
        public EntityID to_file_id;
        [DataMember]
        public bool purge_original_file = true;
    }
}

/*
 * Carries a source set type id plus a destination set type id and name for moving issued file
 * sets.
 */
namespace Contracts.Events.IssuedFileRegistry
{
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class MoveAllIssuedFileSetsEventData : EventData
    {
        [DataMember]
        public EntityID set_type_id;
        [DataMember]
        public EntityID dest_set_type_id;
        [DataMember]
        public string dest_job_set_type_name;
    }
}

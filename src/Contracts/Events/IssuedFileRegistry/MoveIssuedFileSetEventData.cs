/*
 * Names one issued file set and the destination set type to move it to.
 */
namespace Contracts.Events.IssuedFileRegistry
{
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class MoveIssuedFileSetEventData : EventData
    {
        [DataMember]
        public EntityID file_set_id;
        [DataMember]
        public EntityID dest_set_type_id;
    }
}

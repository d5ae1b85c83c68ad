/*
 * Identifies the issued file set type to delete by its id.
 */
namespace Contracts.Events.IssuedFileRegistry
{
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class DeleteIssuedFileSetTypeEventData : EventData
    {
        [DataMember]
        public EntityID set_type_id;
    }
}

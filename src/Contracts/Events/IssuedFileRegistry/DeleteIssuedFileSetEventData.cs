/*
 * Identifies the issued file set to delete by its id.
 */
namespace Contracts.Events.IssuedFileRegistry
{
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class DeleteIssuedFileSetEventData : EventData
    {
        [DataMember]
        public EntityID set_id;
    }
}

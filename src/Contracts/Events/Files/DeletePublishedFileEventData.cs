/*
 * Identifies the published file to delete by a numeric long id.
 */
namespace Contracts.Events.Files
{
    using System.Runtime.Serialization;

    [DataContract]
    public class DeletePublishedFileEventData : EventData
    {
        [DataMember]
        public long id;
    }
}

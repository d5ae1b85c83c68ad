/*
 * Identifies one file by its id and a version number.
 */
namespace Contracts.Events.Files
{
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class GetFileEventData : EventData
    {
        [DataMember]
        public EntityID file_id;
        [DataMember]
        public int version;
    }
}

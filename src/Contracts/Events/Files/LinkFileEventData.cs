/*
 * Names a source entity and the destination folder to link it into.
 */
namespace Contracts.Events.Files
{
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class LinkFileEventData : EventData
    {
        [DataMember]
        public EntityID src_id;
        [DataMember]
        public EntityID dest_folder_id;
    }
}

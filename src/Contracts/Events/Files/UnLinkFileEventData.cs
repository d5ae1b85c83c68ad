/*
 * Lists the file ids to unlink, along with two flags that control what happens when those files
 * are still referenced.
 */
namespace Contracts.Events.Files
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class UnLinkFileEventData : EventData
    {
        [DataMember]
        public List<EntityID> file_ids;
        [DataMember]
        public bool allow_unlink_when_referenced;
        [DataMember]
        public bool replace_refs_with_link_source;
    }
}

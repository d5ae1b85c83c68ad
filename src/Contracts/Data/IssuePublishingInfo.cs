/*
 * Carries a published item's link, its download count and a contact id as a plain serializable
 * record.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public class IssuePublishingInfo
    {
        [DataMember]
        public string link;
        [DataMember]
        public int num_downloads;
        [DataMember]
        public EntityID contact_id;
    }
}

/*
 * Carries a file id, a folder id and caller-supplied attribute values for resolving placeholders
 * in that file.
 */
namespace Contracts.Events.Files
{
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class FindAndResolvePlaceHoldersEventData : EventData
    {
        [DataMember]
        public EntityID file_id;
        [DataMember]
        public EntityID folder_id;
        [DataMember]
        public AttributeValueCollection supplied_attribute_values;
    }
}

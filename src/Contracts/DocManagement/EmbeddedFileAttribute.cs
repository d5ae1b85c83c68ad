/*
 * Serialized record that ties an attribute EntityID to full name, property, value, layout and
 * block strings; it contains no logic.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.DocManagement
{
    [DataContract]
    public class EmbeddedFileAttribute
    {
        [DataMember]
        public EntityID attribute_id;
        [DataMember]
        public string full_name;
        [DataMember]
        public string property;
        [DataMember]
        public string value;
        [DataMember]
        public string layout;
        [DataMember]
        public string block;
    }
}

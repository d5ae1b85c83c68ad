/*
 * A metastore attribute that pairs an EntityID key with a value; Value is typed as object, so the
 * caller decides what kind of value it holds.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data.ImportModel
{
    [Serializable, System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true),
        DataContract]
    public class Attribute : IAttribute
    {

        public Attribute(EntityID attribute_id, object value)
        {
            AttributeID = attribute_id;
            Value = value;
        }

        [DataMember]
        public EntityID AttributeID { get; set; }

        [DataMember]
        public object Value { get; set; }

    }
}

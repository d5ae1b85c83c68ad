/*
 * Pairs an attribute with the source entity it came from, giving it a queue key and value
 * equality.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class SourcedAttributeInfo : IPersistedQueueable
    {
        [DataMember]
        public EntityID source_id;

        [DataMember]
        public EntityType source_type;

        [DataMember]
        public AttributeInfo attribute;

        #region IPersistedQueueable Members
        public string QueueHash
        {
            get
            {
                if (source_id == null || attribute == null || attribute.id == null)
                    return null;

                // Joins three hash codes with underscores, so 17, 2 and 42 give "17_2_42"; the key
                // is null when any part is missing.
                return (source_id.GetHashCode() + "_" + source_type.GetHashCode() + "_" + attribute.id.GetHashCode());
            }
        }

        #endregion

        public override bool Equals(object obj)
        {
            SourcedAttributeInfo other = obj as SourcedAttributeInfo;

            if (other == null)
                return false;

            if (!other.source_type.Equals(source_type))
                return false;

            // A null source_id on either side means not equal, even when an instance is compared
            // with itself.
            if (other.source_id == null)
                return false;

            if (source_id == null)
                return false;


            if (!other.source_id.Equals(source_id))
                return false;

            // attribute is compared with ==, not Equals.
            return (attribute == other.attribute);
        }
    }
}

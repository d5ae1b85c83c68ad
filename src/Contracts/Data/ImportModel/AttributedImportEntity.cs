using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Contracts.Data.ImportModel
{
    /// <summary>
    /// This is the base type for any import entities which want to provide
    /// the option of gainin acess to the metastore.  Any properties of this type
    /// are simply treated as attributes at export time...the associated metastore must have the
    /// corresponding attribute name on the target object type or it will not be stored.
    /// </summary>
    [Serializable(), System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true),
        System.Runtime.Serialization.DataContract]
    public abstract class AttributedImportEntity : ImportEntity
    {
        /// <summary>
        /// Attributes starts empty so callers can Add straight away without a null check.
        /// </summary>
        protected AttributedImportEntity()
        {
            Attributes = AttributeList.Create();
        }

        /// <summary>
        /// Metastore attributes attached to the job record
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public AttributeList Attributes { get; set; }

        [System.Runtime.Serialization.DataMember]
        public List<AttributeInfo> MappedAttributes { get;set;}

        /// <summary>
        /// Sealed so every subclass keeps this order: its own DoValidate checks run first, then
        /// base validation.
        /// </summary>
        public sealed override void Validate(ImportAction action)
        {
            DoValidate();
            base.Validate(action);
			}

        /// <summary>
        /// Empty by default; override it to add checks that must run before base validation.
        /// </summary>
        protected virtual void DoValidate()
        {
        }
    }

    /// <summary>
    /// This class basically defines the metastore for a given object type.  Each entry in the list defined
    /// in this class attaches to a particular synergy metastore attribute definition which is hard coded in
    /// the importer.  For instance, you can attach an attribute for the email address of a contact (person) by
    /// creating an Attribute defining its value, and an ID which is from the enum list defined in EnumeratedValues
    /// <see cref="EnumeratedValues.contact_email_attribute"/>
    /// </summary>
    [Serializable(), System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true),
        System.Runtime.Serialization.DataContract]
    public class AttributeList : IEnumerable<IAttribute>
    {
        /// <summary>
        /// Serialized although it is private and readonly; the data contract serializer writes the
        /// field directly without calling either constructor.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        private readonly IList<IAttribute> _attribute_list;

        /// <summary>
        /// Takes ownership of the list built by Create without copying it.
        /// </summary>
        private AttributeList(List<IAttribute> attribute_list)
        {
            _attribute_list = attribute_list;
        }

        public AttributeList()
        {
            _attribute_list = new List<IAttribute>();
        }

        /// <summary>
        /// Clients cannot delete from the current attribute list
        /// </summary>
        public System.Collections.Generic.IEnumerator<IAttribute> GetEnumerator()
        {
            return _attribute_list.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _attribute_list.GetEnumerator();
        }

        /// <summary>
        /// A null attribute is dropped silently, but unlike Create, empty or whitespace string
        /// values are kept.
        /// </summary>
        public void Add(IAttribute new_att)
        {
            if (new_att != null)
                _attribute_list.Add(new_att);
        }

        /// <summary>
        /// We can create an AttributeList from an array of metastore attributes
        /// ignoring empty ones.
        /// </summary>
        /// <param name="initial_list">the initial list</param>
        public static AttributeList Create(params Attribute[] initial_list)
        {
            // Nulls, null values and empty or whitespace strings are skipped. For example, values
            // "a", "  ", null and 0 keep only "a" and 0. No arguments gives an empty list.
            var attribs = new List<IAttribute>();

            foreach (var new_value in initial_list)
            {
                if (new_value != null)
                {
                    if (new_value.Value is string)
                    {

                        if (!string.IsNullOrWhiteSpace(new_value.Value as string))
                            attribs.Add(new_value);

                    }
                    else if (new_value.Value != null)
                        attribs.Add(new_value);
                }
            }

            return new AttributeList(attribs);
        }
    }
}

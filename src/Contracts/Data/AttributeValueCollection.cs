/*
 * Keys attribute values by attribute ID on top of Dictionary. Constructors fill it from another
 * collection or from a list of AttributeInfo, and an extension method builds one from any
 * sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Contracts.Data
{
    // wrapper around dictionary to allow better serialization by web services
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class AttributeValueCollection : Dictionary<EntityID, AttributeValue>
    {
        public AttributeValueCollection()
        {}

        public AttributeValueCollection(AttributeValueCollection copy_from)
        {
            // A null source gives an empty collection.
            if (copy_from == null)
                return;

            foreach (EntityID id in copy_from.Keys)
                this[id] = copy_from[id];
        }

        public AttributeValueCollection(List<AttributeInfo> attribs)
        {
            // Attributes with a null id are skipped; the indexer overwrites, so if two attributes
            // share an id the later value wins.
            foreach (AttributeInfo attrib in attribs.Where(x => x.id != null))
                this[attrib.id] = attrib.value;
        }

        /// <summary>
        /// Forwards to Dictionary.Add, which throws if the key already exists.
        /// </summary>
        public void Add(KeyValuePair<EntityID, AttributeValue> item)
        {
            Add(item.Key, item.Value);
        }
    }

    // http://stackoverflow.com/questions/3267150/convert-generic-list-enumerable-to-dictionary
    public static class Extension
    {
        public static AttributeValueCollection ToAttributeValueCollection<TSource>(
            this IEnumerable<TSource> source,
            Func<TSource, EntityID> id_selector,
            Func<TSource, AttributeValue> value_selector)
        {
            if (source == null)
                throw new ArgumentNullException("source");
            if (id_selector == null)
                throw new ArgumentNullException("id_selector");
            if (value_selector == null)
                throw new ArgumentNullException("value_selector");
            var result = new AttributeValueCollection();
            // Unlike the list constructor, Add throws ArgumentException on a duplicate id instead
            // of overwriting.
            foreach (TSource element in source)
                result.Add(id_selector(element), value_selector(element));
            return result;
        }
    }
}

using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using System.IO;
using ZetaLongPaths;

namespace Contracts.Data
{
    [DataContract]
    [KnownType(typeof(FileSearchQuery))]
    public class StoredSearchQuery
    {
        /// <summary>
        /// KnownType on the class lets this member hold a FileSearchQuery.
        /// </summary>
        [DataMember]
        public SearchQuery query;
        [DataMember]
        public String limit_name = "";
        [DataMember]
        public SearchLimitOption limit_option;
        [DataMember]
        public String search_string = "";
        [DataMember]
        public EntityID limit_id;
        [DataMember]
        public EntityType search_type = EntityType.File;

        public StoredSearchQuery() { }

        public StoredSearchQuery(
            SearchQuery query,
            SearchLimitOption limit,
            EntityID limit_id,
            EntityType search_type
            )
        {
            this.query = query;
            this.limit_option = limit;
            this.limit_id = limit_id;
            this.search_type = search_type;
        }

        /// <summary>
        /// Returns the first QuickSearchValue found while enumerating domain_specific_values, or
        /// null. With several matches, the one returned follows the dictionary's enumeration order.
        /// </summary>
        public string GetQuickSearchString()
        {
            string result = null;
            
            if (query != null && query.domain_specific_values != null)
            {
                result = (from d in query.domain_specific_values
                          where d.Value.ContainsKey("QuickSearchValue")
                          && d.Value["QuickSearchValue"] != null
                          && d.Value["QuickSearchValue"].query_value != null
                          && d.Value["QuickSearchValue"].query_value.Value != null
                          select d.Value["QuickSearchValue"].query_value.Value.ToString()).FirstOrDefault();
            }
            return result;
        }
        public void Serialize(Stream st)
        {
            var s = new DataContractSerializer(typeof(StoredSearchQuery));
            s.WriteObject(st, this);
        }

        /// <summary>
        /// Any read failure gives null rather than an exception, so callers must handle null.
        /// </summary>
        public static StoredSearchQuery Deserialize(Stream st)
        {
            var s = new DataContractSerializer(typeof(StoredSearchQuery));
            try
            {
                return s.ReadObject(st) as StoredSearchQuery;
            }
            catch
            {
                //Potentially one of the embedded structs that was stored as a string has become deserialized incorrectly
                //Easiest thing here is to just return a null search query when this happens because it means it can no longer be loaded
                return null;
            }
        }

        public StoredSearchQuery Clone()
        {
            // query and limit_id are shared with the clone, not copied.
            return new StoredSearchQuery(query, limit_option, limit_id, search_type) { limit_name = limit_name, search_string = search_string };
        }
    }

    public class SearchQueryContractResolver : DataContractResolver
    {
        /// <summary>
        /// The default resolver is tried first. Types from this contracts assembly that it cannot
        /// map get a name equal to the class name and a namespace built from a fixed prefix plus
        /// the CLR namespace.
        /// </summary>
        public override bool TryResolveType(Type type, Type declared_type, DataContractResolver known_type_resolver, out XmlDictionaryString type_name, out XmlDictionaryString type_namespace)
        {
            bool result = known_type_resolver.TryResolveType(type, declared_type, null, out type_name, out type_namespace);
            // only from this assembly
            if (!result && (type.Assembly == typeof(EntityID).Assembly))
            {
                // hack to avoid namespace clashing of alike type names from different asemblies => use the full class name 
                // to create a namespace that is prepanded with a known prefix for later resolving.
                var d = new XmlDictionary();
                type_name = d.Add(type.Name);
                // important to add a unique type namespace:
                type_namespace = d.Add(@"http://www.contracts-ns.example/" + type.Namespace);
                return true;
            }
            return result;
        }

        public override Type ResolveName(string type_name, string type_namespace, Type declared_type, DataContractResolver known_type_resolver)
        {
            // Reverses TryResolveType. For Contracts.Data.Foo, the text after the last '/' is
            // "Contracts.Data", and the lookup is "Contracts.Data.Foo". This works only while CLR
            // namespaces contain no '/'.
            Type result = known_type_resolver.ResolveName(type_name, type_namespace, declared_type, known_type_resolver);

            if (result == null)
            {
                // extract the prepended namespace of the class name and find the actual type
                int lastslash = type_namespace.LastIndexOf("/");
                string prepended_ns = type_namespace.Substring(lastslash + 1);
                // Assembly.GetType returns null when no such type exists, so an unknown name
                // resolves to null.
                return typeof(EntityID).Assembly.GetType(prepended_ns + "." + type_name);
            }

            // found in default type table
            return result;
        }
    }
}

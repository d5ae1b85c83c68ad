/*
 * Lets data contract serialization name types that the standard resolver does not know, if they
 * come from the assembly holding Contracts.Data.EntityID. ResolveName finds those types again when
 * reading.
 */
using System;
using System.Runtime.Serialization;
using System.Xml;

namespace Contracts
{
	public class CustomDataContractResolver : DataContractResolver
	{
		public CustomDataContractResolver()
		{
		}

		public override bool TryResolveType(Type type, Type declared_type, DataContractResolver known_type_resolver, out XmlDictionaryString type_name, out XmlDictionaryString type_namespace)
		{
			var ret = known_type_resolver.TryResolveType(type, declared_type, null, out type_name, out type_namespace);

			if (!ret)
			{
				// it's one of my types!
				if (type.Assembly == typeof(Contracts.Data.EntityID).Assembly)
				{
					// Writes the short type name and a namespace made of a fixed URI prefix plus
					// the CLR namespace, e.g. EntityID under the prefix followed by
					// 'Contracts.Data'.
					var dictionary = new XmlDictionary();

					type_name = dictionary.Add(type.Name);
					type_namespace = dictionary.Add("http://www.velrarix.com/" + type.Namespace);

					return true;
				}
			}

			return ret;
		}

		public override Type ResolveName(string type_name, string type_namespace, Type declared_type, DataContractResolver known_type_resolver)
		{
			Type ret = known_type_resolver.ResolveName(type_name, type_namespace, declared_type, known_type_resolver);

			if (ret == null)
			{
				// Reverses that naming: the text after the last '/' is taken as the CLR namespace,
				// joined to the type name and looked up in the same assembly.
				int last_slash = type_namespace.LastIndexOf("/");
				string prepended_ns = type_namespace.Substring(last_slash + 1);
				return typeof(Contracts.Data.EntityID).Assembly.GetType(prepended_ns + "." + type_name);
			}

			return ret;
		}
	}
}

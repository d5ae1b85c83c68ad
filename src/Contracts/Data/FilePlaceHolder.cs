/*
 * Placeholder that pairs an attribute with an optional property name and a value.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Contracts.Data
{
	[DataContract]
	public class FilePlaceHolder
	{
		[JsonProperty]
		public string Name { get { string name = attribute.name; if (!string.IsNullOrWhiteSpace(property)) name += "." + property; return name; } }
		/// <summary>
		/// DisplayName appends the property only when display_name itself is not blank.
		/// </summary>
		public string DisplayName { get { string name = attribute.display_name; if (!string.IsNullOrWhiteSpace(name) && !string.IsNullOrWhiteSpace(property)) name += "." + property; return name; } }

		[DataMember]
		public AttributeInfo attribute;
		[DataMember]
		public string property = "";
		[DataMember]
		public string value;
	}
}

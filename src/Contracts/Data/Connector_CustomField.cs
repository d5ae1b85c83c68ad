/*
 * Carries one custom field mapping for a connector as a data contract. It holds the source and
 * destination field names, the entity kind it applies to, the attribute types allowed for it and
 * an optional list of items.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Reflection;

namespace Contracts.Data
{
    [Serializable]
    [DataContract]
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ConnectorCustomField
    {

		[DataMember]
		public string source_field { get; set; }
		
		[DataMember]
		public string destination_field { get; set; }
		
		[DataMember]
        public List<AttributeType> attribute_types {get;set;}

		[DataMember]
        public ConnectorMappingEntityType entity_type { get; set; }

		[DataMember]
		public List<string> list_items {get;set;}

		/// <summary>
		/// list_items defaults to null, so callers that map a field without a list of items can
		/// leave it out.
		/// </summary>
		public ConnectorCustomField(ConnectorMappingEntityType entity_type, string source_field, string destination_field, List<AttributeType> attribute_types, List<string> list_items = null)
		{
			this.entity_type = entity_type;
			this.source_field = source_field;
			this.destination_field = destination_field;
			this.attribute_types = attribute_types;
			this.list_items = list_items;
		}
	}
}

/*
 * Describes a stored default mapping from a connector source field to a destination field, with
 * one attribute type and, for enum mappings, the allowed list items. The id_id and id_serverid
 * properties expose the parts of the composite id as flat numbers and build a new EntityID
 * whenever one part is written.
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
    public class ConnectorDefaultMapping : BaseEFEntity, IImportTarget
    {
		[DataMember]
		public EntityID id {get;set;}
		/// <summary>
		/// Reads 0 when id is null. Setting builds a fresh EntityID that keeps the current ServerID
		/// and ServerGUID, or those of a default EntityID if id was null, so the other parts
		/// survive the write.
		/// </summary>
		public long id_id
		{
			get { return (id != null) ? id.ID : 0; }
			set { var _id = id ?? new EntityID(); id = new EntityID(value, _id.ServerID, _id.ServerGUID); }
		}
		public int id_serverid
		{
			get { return (id != null) ? id.ServerID : 0; }
			set { var _id = id ?? new EntityID(); id = new EntityID(_id.ID, value, _id.ServerGUID); }
		}

		[DataMember]
        public string source_field { get; set; }
		
		[DataMember]
        public string destination_field { get; set; }
		
		[DataMember]
		public AttributeType attribute_type {get;set;}

		[DataMember]
		public ConnectorMappingEntityType entity_type { get; set; }

		[DataMember]
		public List<string> list_items {get;set;}

		public ConnectorDefaultMapping() { }

		public ConnectorDefaultMapping(ConnectorMappingEntityType entity_type, string source_field, string destination_field, AttributeType attribute_type)
		{
			this.entity_type = entity_type;
			this.source_field = source_field;
			this.destination_field = destination_field;
			this.attribute_type = attribute_type;
		}

		/// <summary>
		/// This overload always sets attribute_type to Enum, while the other overload leaves
		/// list_items null.
		/// </summary>
		public ConnectorDefaultMapping(ConnectorMappingEntityType entity_type, string source_field, string destination_field, List<string> list_items)
		{
			this.entity_type = entity_type;
			this.source_field = source_field;
			this.destination_field = destination_field;
			this.attribute_type = AttributeType.Enum;
			this.list_items = list_items;
		}
    }
}

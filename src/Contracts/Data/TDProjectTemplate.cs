/*
 * Serializable TD project template that fits the generic entity interfaces by aliasing its own
 * fields. The id property reads and writes template_id, attributes reads and writes
 * match_attributes, and Type is fixed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data {
	[DataContract]
	public class TDProjectTemplate : ISynergyEntity, IHasAttributes, IImportTarget {
		
		[DataMember]
		public EntityID template_id;
		[DataMember]
		public EntityID td_project_id;
		[DataMember]
		public string template_name = "";
		[DataMember]
		public string description = "";
		[DataMember]
		public List<AttributeInfo> match_attributes;
		[DataMember]
		public ProjectNamingRule naming_rule;

		public EntityID id {
			get {
				return template_id;
			}
			set {
				template_id = value;
			}
		}

		public List<AttributeInfo> attributes {
			get {
				return match_attributes;
			}
			set {
				match_attributes = value;
			}
		}

		/// <summary>
		/// Constant, so every template reports itself as TDProjectTemplate whatever it contains.
		/// </summary>
		public EntityType Type {
			get { return EntityType.TDProjectTemplate; }
		}
	}
}

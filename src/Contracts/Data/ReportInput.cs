/*
 * Describes the inputs a report can ask for as serializable data contracts. A base record holds
 * the name, description and optional flag, and three subtypes add a primitive value, an entity
 * reference or a custom control. The KnownType list lets a member typed as ReportInput carry any
 * of the three subtypes through the DataContractSerializer.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data {
	[DataContract]
	[KnownType(typeof(PrimitiveReportInput))]
	[KnownType(typeof(EntityReportInput))]
	[KnownType(typeof(CustomReportInput))]
	public class ReportInput {
		[DataMember]
		public string name;
		[DataMember]
		public string description;
		[DataMember]
		public bool is_optional;

		public ReportInput(string name, string description, bool is_optional) {
			this.name = name;
			this.description = description;
			this.is_optional = is_optional;
		}

	}

	[DataContract]
	public class PrimitiveReportInput : ReportInput {
		[DataMember]
		public PrimitiveReportInputType value_type;

		[DataMember]
		public string type_value = "";

		public PrimitiveReportInput(String name, string description, bool is_optional, PrimitiveReportInputType value_type) : base(name, description, is_optional) {
			this.value_type = value_type;
		}
	}

	[DataContract]
	public class CustomReportInput : ReportInput {

		[DataMember]
		public string value;

		[DataMember]
		public string user_control_type;

		public CustomReportInput(string name, string description, bool is_optional, string control_type) : base(name, description, is_optional) {
			this.user_control_type = control_type;
		}

	}

	[DataContract]
	public class EntityReportInput : ReportInput {

		[DataMember]
		public EntityID entity_id;

		[DataMember]
		public EntityType entity_type = EntityType.Contact;

		public EntityReportInput(String name, string description, bool is_optional, EntityType entity_type) : base(name, description, is_optional) {
			this.entity_type = entity_type;
		}

	}
}

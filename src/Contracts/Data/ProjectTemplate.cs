/*
 * A project template: name, description, source project, matching attributes and a naming rule.
 * The id and attributes members that ISynergyEntity and IHasAttributes require are aliases over
 * template_id and match_attributes, and those two fields are what gets serialized.
 */
using System;
using System.Collections.Generic;
using Contracts.Expressions.Properties;
using System.Runtime.Serialization;

namespace Contracts.Data {
	[DataContract]
	public class ProjectTemplate : ISynergyEntity, IHasAttributes, IImportTarget {

		#region Properties
		/// <summary>
		/// Not a DataMember; reads and writes go straight to template_id.
		/// </summary>
		public EntityID id {
			get { return template_id; }
			set { template_id = value; }
		}

		/// <summary>
		/// Same list instance as match_attributes, so a change through either name shows through
		/// both.
		/// </summary>
		public List<AttributeInfo> attributes {
			get { return match_attributes; }
			set { match_attributes = value; }
		}
		public EntityType Type {
			get {
				return EntityType.ProjectTemplate;
			}
		}
		#endregion

		#region PublicFields
		[DataMember]
		public EntityID template_id;
		[DataMember]
		public string template_name = "";
		[DataMember]
		public string description = "";
		[DataMember]
		public EntityID project_id;
		[DataMember]
		public List<AttributeInfo> match_attributes;
		[DataMember]
		public ProjectNamingRule naming_rule;
		#endregion

	}
}

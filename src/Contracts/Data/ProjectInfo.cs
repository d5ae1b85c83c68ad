using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using Contracts.Expressions.Properties;

namespace Contracts.Data
{
	[DataContract]
	[Obfuscation(Exclude=true, ApplyToMembers=true)]
	public class ProjectInfo : IHasAttributes, IImportTarget, BaseEFEntity, IChangeTrackable, ISynergyEntity, ICloneable
	{
		[DataMember]
		[PropertyExpression("ID")]
		public EntityID id { get; set; }
		public long id_id { get { return id == null ? 0 : id.ID; } set { var curr_id = id ?? new EntityID(); id = new EntityID(value, curr_id.ServerID, curr_id.ServerGUID); } }
		public int id_serverid { get { return id == null ? 0 : id.ServerID; } set { var curr_id = id ?? new EntityID(); id = new EntityID(curr_id.ID, value, curr_id.ServerGUID); } }

		public EntityType Type
		{
			get { return EntityType.Project; }
		}

		[DataMember]
		[PropertyExpression("Name")]
		public string name { get; set; }

		[DataMember]
		[PropertyExpression("Parent", ReturnAs=typeof(ProjectInfo))]
		public EntityID parent_project_id;

		[DataMember]
		[PropertyExpression("CreatedDate")]
		public DateTime create_date { get; set; }

		[DataMember]
		[PropertyExpression("CreatedBy", ReturnAs=typeof(ContactInfo))]
		public EntityID creator_id { get; set; }

		[DataMember]
		public string creator_name;

		[DataMember]
		[PropertyExpression("Description")]
		public string description { get; set; }

		[DataMember]
		public List<AttributeInfo> attributes { get; set; }

		[DataMember]
		public ProjectType type { get; set; }

		[DataMember]
		public int num_children;
		
		[DataMember]
		public int num_folders;

		[DataMember]
		public int num_td_projects;

		/// <summary>
		/// specifies how this project is configured to treat displaying of its parent
		/// when viewing information pertaining to it in an end user oriented client.
		/// </summary>
		[DataMember]
		public bool always_display_parent;

		/// <summary> The rule set for naming documents within this project. </summary>
		[DataMember]
		public FileStoreRuleSet rule_set;

		/// <summary>
		/// if this project has subprojects, then setting this member to true forces subprojects to inherit
		/// naming rules from this project. If this flag is false, then subprojects can be configured to use
		/// either thier own or this projects naming rules.
		/// </summary>
		[DataMember]
		public bool inherits_file_naming_rules;

		/// <summary> This project will inherit its permissions from the parent folder.  </summary>
		[DataMember]
		public bool inherit_permissions = true;

		/// <summary> If true then the project cannot be deleted by anyone without special permission given to override this behavior. </summary>
		[DataMember]
		public bool delete_locked;

		/// <summary> Local path that files should be published to when publishing a project. </summary>
		[DataMember]
		public string cad_publish_output_path;

		public ProjectInfo()
		{
			this.description = "";
			this.type = ProjectType.Normal;
		}

		public override string ToString()
		{
			return this.name;
		}

		#region IChangeTrackable Members

		public string ToChangeTrackerString()
		{
			return ChangeTrackerHelper.GetFieldsString(name, description, parent_project_id) + ChangeTrackerHelper.GetAttributesString(attributes);
		}

		#endregion

		public ProjectInfo Copy()
		{
			var ret_val = new ProjectInfo
				{
					id = this.id,
					parent_project_id = this.parent_project_id,
					name = this.name,
					create_date = this.create_date,
					creator_id = this.creator_id,
					creator_name = this.creator_name,
					description = this.description,
					num_children = this.num_children,
					num_folders = this.num_folders,
					num_td_projects = this.num_td_projects,
					type = this.type,
					inherit_permissions = this.inherit_permissions,
					always_display_parent = this.always_display_parent,
					rule_set = this.rule_set,
					inherits_file_naming_rules = this.inherits_file_naming_rules,
					delete_locked = this.delete_locked,
					cad_publish_output_path = this.cad_publish_output_path
				};

			if(this.attributes != null)
			{
				var tmp = new List<AttributeInfo>();
				foreach(var ai in this.attributes)
				{
					tmp.Add(ai.Copy());
				}
				ret_val.attributes = tmp;
			}
			return ret_val;
		}

		/// <summary>
		/// See <see cref="Copy"/>
		/// </summary>
		public object Clone() => Copy();
	}
}

/*
 * Defines serializable folder data contracts: SimpleFolder holds only a path and folder type,
 * while ProjectFolder carries a folder's full record. ProjectFolder's PropertyExpression
 * attributes map its fields to names such as Name, ParentFolder and CheckOut, with ReturnAs giving
 * the entity type an ID field points to. Clone builds a new folder, copying the checkout, lock and
 * attribute list through their own copy methods and the remaining fields by assignment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Contracts.Expressions.Properties;

namespace Contracts.Data
{
	[DataContract]
	[Obfuscation(Exclude=true, ApplyToMembers=true)]
	public class SimpleFolder
	{
		[DataMember]
		public string path;

		[DataMember]
		public FolderType folder_type;
	}

	[DataContract]
	[Obfuscation(Exclude=true, ApplyToMembers=true)]
	public class ProjectFolder : ISynergyEntity, IHasAttributes, IImportTarget, ICloneable
	{
		[DataMember]
		public EntityID folder_id;

		[DataMember]
		[PropertyExpression("Name")]
		public string folder_name;

		[DataMember]
		[PropertyExpression("ParentFolder", ReturnAs=typeof(ProjectFolder))]
		public EntityID parent_folder_id;

		[DataMember]
		[PropertyExpression("Job", ReturnAs=typeof(ProjectInfo))]
		public EntityID project_id;

		[DataMember]
		[PropertyExpression("CreatedBy", ReturnAs=typeof(ContactInfo))]
		public EntityID user_id;

		[DataMember]
		[PropertyExpression("CreatedDate")]
		public DateTime created_date;

		[DataMember]
		public bool inherits_permissions;

		[DataMember]
		public List<AttributeInfo> attributes { get; set; }

		[DataMember]
		public DateTime updated_date;

		[DataMember]
		public FolderType folder_type;

		[DataMember]
		[PropertyExpression("CheckOut")]
		public CheckOutInfo active_checkout;

		[DataMember]
		public int num_sub_folders;

		[DataMember]
		public int num_td_projects;

		[DataMember]
		public FolderState folder_state;

		/// <summary> If true then the folder will inherit file attributes from its parent folder. </summary>
		[DataMember]
		public bool inherits_file_attributes;

		/// <summary> If true then the folder will inherit file naming rules from its parent folder. </summary>
		[DataMember]
		public bool inherits_file_naming_rules;

		/// <summary> Information about a current lock on the folder. </summary>
		[DataMember]
		public LockInfo lock_info;

		/// <summary>
		/// Derived from the serialized count, e.g. num_sub_folders of 0 gives false and 3 gives
		/// true; having no DataMember, it is not serialized itself.
		/// </summary>
		public bool has_sub_folders => num_sub_folders > 0;

		public bool has_td_projects => num_td_projects > 0;

		/// <summary>
		/// Reads and writes folder_id, so setting id or folder_id changes the same value.
		/// </summary>
		[PropertyExpression("ID", ReturnAs=typeof(ProjectFolder))]
		public EntityID id
		{
			get { return folder_id; }
			set { folder_id = value; }
		}

		/// <summary>
		/// Returns folder_name unchanged, so it is null when no name is set.
		/// </summary>
		public override string ToString()
		{
			return folder_name;
		}

		public EntityType Type
		{
			get { return EntityType.Folder; }
		}

		public object Clone()
		{
			var ret_val = new ProjectFolder();
			// The null-conditional keeps a missing checkout null in the copy; the as cast also
			// gives null if Clone returns another type.
			ret_val.active_checkout = active_checkout?.Clone() as CheckOutInfo;
			ret_val.folder_id = folder_id;
			ret_val.folder_name = folder_name;
			ret_val.folder_state = folder_state;
			ret_val.folder_type = folder_type;
			ret_val.num_sub_folders = num_sub_folders;
			ret_val.num_td_projects = num_td_projects;
			ret_val.project_id = project_id;
			ret_val.num_td_projects = num_td_projects;
			ret_val.num_sub_folders = num_sub_folders;
			ret_val.parent_folder_id = parent_folder_id;
			ret_val.user_id = user_id;
			ret_val.inherits_file_attributes = inherits_file_attributes;
			ret_val.inherits_file_naming_rules = inherits_file_naming_rules;
			ret_val.inherits_permissions = inherits_permissions;
			ret_val.created_date = created_date;
			ret_val.updated_date = updated_date;
			ret_val.lock_info = lock_info?.Clone() as LockInfo;
			// Each attribute is copied into a new list, so editing the clone's list leaves the
			// original's list unchanged; a null list stays null.
			if (attributes != null) ret_val.attributes = new List<AttributeInfo>(attributes.Select(x => x.Copy()));
			return ret_val;
		}
	}
}

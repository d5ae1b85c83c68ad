/*
 * Defines the file records that are exchanged as data. BasicFileInfo is a compact form, and its
 * ToFileInfo builds the fuller FileInfo. FileInfo adds checkout, access, attribute, workflow and
 * preview fields, exposes file_id through the id property and derives name parts from file_name.
 */
using Contracts.Expressions.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Contracts.Data
{
	#region BasicFileInfo

	[DataContract, System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class BasicFileInfo
	{
		[DataMember]
		public EntityID id;

		[DataMember]
		public string name;

		[DataMember]
		public DateTime last_write_time_utc;

		[DataMember]
		public DateTime last_change_time_utc;

		[DataMember]
		public FileChangeType change_type;

		[DataMember]
		public FileType file_type;

		[DataMember]
		public EntityID folder_id;

		[DataMember]
		public string relative_path;

		[DataMember]
		public int version;

		[DataMember]
		public DateTime creation_time_utc;

		[DataMember]
		public long length;

		[DataMember, System.Obsolete]
		public bool is_checked_out_by_user;

		[DataMember]
		public EntityID checked_out_by;

		[DataMember]
		public long file_size;

		[DataMember]
		public string checkout_machine_id;

		[DataMember]
		public EntityID last_change_id;

		public FileInfo ToFileInfo()
		{
			// Fields with no counterpart in FileInfo, such as relative_path and
			// checkout_machine_id, are not copied. The rest of the new FileInfo keeps its own
			// defaults.
			FileInfo fi = new FileInfo();

			fi.file_id = id;
			fi.file_name = name;
			fi.display_name = fi.file_name;
			fi.last_change_type = change_type;
			fi.file_created_utc = creation_time_utc;
			fi.file_modified_utc = last_write_time_utc;
			fi.last_change_time = last_change_time_utc;
			fi.version = version;
			// length wins when it is nonzero. Length 0 with file_size 2048 gives 2048, and length
			// 1024 with file_size 2048 gives 1024.
			fi.file_size = length != 0 ? length : file_size;
			fi.file_type = file_type;
			// The compact form carries only one version number, so it also serves as the latest
			// version.
			fi.latest_version = version;
			fi.folder_id = folder_id;

			// Only the user is known, so checkout_time, checkout_user_name and machine_id stay at
			// their defaults.
			if (checked_out_by != null)
			{
				fi.active_check_out = new CheckOutInfo()
				{
					checkout_user_id = checked_out_by
				};
			}

			return fi;
		}
	}

	#endregion

	#region FileInfo

	[DataContract, System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class FileInfo : ISynergyEntity, IHasAttributes, Data.IImportTarget
	{
		[DataMember, PropertyExpression("Name")]
		public string file_name;

		/// <summary>
		/// link_path and display_name start as empty strings only when built with new.
		/// DataContractSerializer does not run field initializers when deserializing, so absent
		/// members arrive as null.
		/// </summary>
		[DataMember]
		public string link_path = "";

		[DataMember]
		public string display_name = "";

		[DataMember, PropertyExpression("ModifiedDate")]
		public DateTime file_modified_utc = DateTime.MinValue;

		[DataMember, PropertyExpression("CreatedDate")]
		public DateTime file_created_utc = DateTime.MinValue;

		[DataMember, PropertyExpression("Version")]
		public int version;

		[DataMember]
		public string last_user_name;

		[DataMember, PropertyExpression("LastUser", ReturnAs = typeof(ContactInfo))]
		public EntityID last_user_id;

		[DataMember, PropertyExpression("LastChanged")]
		public DateTime last_change_time;

		[DataMember, PropertyExpression("LastChangeType", ReturnAs = typeof(string))]
		public FileChangeType last_change_type;

		[DataMember, PropertyExpression("ID")]
		public EntityID file_id;

		[DataMember, PropertyExpression("Folder", ReturnAs = typeof(ProjectFolder))]
		public EntityID folder_id;

		[DataMember, PropertyExpression("CheckOut")]
		public CheckOutInfo active_check_out;

		[DataMember]
		public CheckOutInfo active_folder_check_out;

		[DataMember]
		public List<AttributeInfo> change_attribs;

		[DataMember, PropertyExpression("Size")]
		public long file_size;

		[DataMember]
		public bool has_file_access;

		[DataMember]
		public RoleAccessType file_access;

		[DataMember]
		public List<SourcedAttributeInfo> flattened_parent_attributes;

		[DataMember, PropertyExpression("Path")]
		public string path;

		[DataMember]
		public bool has_references;

		[DataMember]
		public bool has_folder_references;

		[DataMember]
		public int latest_version;

		[DataMember]
		public FileType file_type;

		[DataMember]
		public EntityID link_source_id;

		[DataMember]
		public PreviewState preview_state;

		[DataMember]
		public bool is_link_source;

		[DataMember]
		public List<Workflow> workflows;

		[DataMember]
		public LockInfo file_lock;

		[DataMember]
		public bool is_referenced;

		[DataMember]
		public FileStoreInfo file_store;

		[DataMember]
		public bool has_layouts;

		[DataMember]
		public List<IExtensionData> extension_data;

		[DataMember]
		public List<AttributeInfo> attributes { get; set; }

		[PropertyExpression("NameNoExtension")]
		public string NameNoExtension
		{
			get
			{
				// Null, empty or whitespace names are returned unchanged, so the result may be
				// null. Only other names are passed to IO.Path.
				if (String.IsNullOrWhiteSpace(file_name))
					return file_name;
				else
					return IO.Path.GetFileNameWithoutExtension(file_name);
			}
		}

		[PropertyExpression("Extension")]
		public string Extension
		{
			get
			{
				if (String.IsNullOrWhiteSpace(file_name))
					return file_name;
				else
					return IO.Path.GetExtension(file_name);
			}
		}

		/// <summary>
		/// Alias for file_id, so both names read and write the same field.
		/// </summary>
		public EntityID id
		{
			get
			{
				return file_id;
			}
			set
			{
				file_id = value;
			}
		}

		public override string ToString()
		{
			return file_name;
		}

		/// <summary>
		/// Always File, whatever file_type holds.
		/// </summary>
		public EntityType Type
		{
			get { return EntityType.File; }
		}

		/// <summary>
		/// Returns a new list on each call, or an empty one when attributes is null, so callers
		/// never get null. Adding to the returned list does not change attributes.
		/// </summary>
		public List<AttributeInfo> GetChangedAttributes()
		{
			if (this.attributes != null)
			{
				return this.attributes.Where(x => x.changed).ToList();
			}

			return new List<AttributeInfo>();
		}

		/// <summary>
		/// Creates the list only when it is missing, so calling this again keeps existing entries.
		/// </summary>
		public void CreateExtensionData()
		{
			if (extension_data != null)
				return;

			extension_data = new List<IExtensionData>();
		}
	}

	#endregion
}

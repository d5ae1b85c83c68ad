/*
 * Serializable script parameters: an abstract base holds the name, description and optional flag,
 * and each subclass defines what counts as a supplied value and how to copy itself. The KnownType
 * list lets the data contract serializer accept the listed subclasses wherever the base type is
 * declared. GetSerializedData serializes the runtime type of the instance, so subclass fields are
 * included. Query inputs hold a stored search and its entity type; path inputs hold a path string,
 * its kind and a workflow flag.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Reflection;

namespace Contracts.Data
{
	[DataContract]
	//primitives
	[KnownType(typeof(PrimitiveScriptInput))]

	//Entities
	[KnownType(typeof(EntityScriptInput))]
	[KnownType(typeof(QueryScriptInput))]
	[KnownType(typeof(ContactScriptInput))]      
	[KnownType(typeof(ContactsScriptInput))]
	[KnownType(typeof(ListScriptInput))]
	[KnownType(typeof(EmailTemplateScriptInput))]
	[KnownType(typeof(AttributesScriptInput))]
	[KnownType(typeof(AttributeListScriptInput))]
	[KnownType(typeof(EnumScriptInput))]

	[KnownType(typeof(DashboardScriptInput))]
	[KnownType(typeof(WorkflowScriptInput))]
	[KnownType(typeof(CompanyScriptInput))]
	[KnownType(typeof(JobScriptInput))]
	[KnownType(typeof(FileConverterScriptInput))]
	[KnownType(typeof(FileStoreScriptInput))]
	[KnownType(typeof(PathScriptInput))]
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public abstract class ScriptInput
	{
		#region Members

		/// <summary>
		/// specifies the user defined name (identifier) for this script input.
		/// </summary>
		[DataMember]
		public string name;

		/// <summary>
		/// specifies the user defined description for this script input.
		/// </summary>
		[DataMember]
		public string description;

		/// <summary>
		/// specifies whether this script input is optional or not.
		/// </summary>
		[DataMember]
		public bool is_optional;

		/// <summary>
		/// Each subclass decides this: a query input needs a non-null query, and a path input needs
		/// a path that is not blank.
		/// </summary>
		public abstract bool HasValue { get; }
		#endregion

		/// <summary>
		/// creates an exact copy of this object.
		/// </summary>
		public abstract ScriptInput Clone();

		#region Constructors
		public ScriptInput(string name, string description, bool is_optional)
		{
			this.name = name;
			this.description = description;
			this.is_optional = is_optional;
		}
		#endregion

		public string GetSerializedData()
		{
			// Built for the runtime type, so the root element and fields are those of the
			// subclass, not of the abstract base.
			var serializer = new DataContractSerializer(GetType());
			string serialized_string;
			using(var ms = new MemoryStream())
			{
				serializer.WriteObject(ms, this);
				// The stream holds the XML the serializer wrote; its bytes are decoded as UTF-8 to
				// return it as a string.
				serialized_string = Encoding.UTF8.GetString(ms.ToArray());
			}
			return serialized_string;
		}
	}

	[DataContract]
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class QueryScriptInput : ScriptInput
	{

		[DataMember]
		public StoredSearchQuery query;

		[DataMember]
		public EntityType search_type;

		public QueryScriptInput(string name, string description, bool is_optional, EntityType search_type)
			: base(name, description, is_optional)
		{
			this.search_type = search_type;
		}

		/// <summary>
		/// A query input counts as filled once a query is assigned, whatever its search_type.
		/// </summary>
		public override bool HasValue => query != null;

		public override ScriptInput Clone()
		{
			var ret = new QueryScriptInput(name, description, is_optional, search_type);
			// The query is cloned, so the copy does not share the original's query object; a null
			// query stays null.
			ret.query = query?.Clone();
			return ret;
		}
	}

	[DataContract]
	[Obfuscation(Exclude=true, ApplyToMembers=true)]
	public class PathScriptInput : ScriptInput
	{
		/// <summary>
		/// Kinds of entity a path input may point to, including the combined choices
		/// FolderOrProject and FolderOrFile.
		/// </summary>
		public enum PathType
		{
			Project,
			Folder,
			File,
			TDProject,
			FolderOrProject,
			FolderOrFile,
		}

		[DataMember]
		public bool for_workflow;

		[DataMember]
		public PathType path_type;

		[DataMember]
		public string path_value;

		public PathScriptInput(string name, string desc, PathType path_type, bool workflow, bool optional) : base(name, desc, optional)
		{
			this.path_type = path_type;
			for_workflow = workflow;
		}

		/// <summary>
		/// Whitespace-only paths count as no value, so "  " gives false, as do null and "".
		/// </summary>
		public override bool HasValue => !string.IsNullOrWhiteSpace(path_value);

		public override ScriptInput Clone()
		{
			// This constructor takes the path type before the workflow and optional flags, a
			// different argument order from the base constructor.
			var ret_val = new PathScriptInput(name, description, path_type, for_workflow, is_optional)
				{
					path_value = this.path_value
				};
			return ret_val;
		}
	}
}

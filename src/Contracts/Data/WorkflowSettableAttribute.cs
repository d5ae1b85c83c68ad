/*
 * Attributes that mark classes and fields for workflow use. The two class attributes each carry a
 * namespace suffix and may appear at most once per class. WorkflowPropertyAttribute goes on fields
 * and records separate create and set modes plus an optional display name.
 */
using System;

namespace Contracts.Data
{
	using System.Reflection;

	[AttributeUsage( AttributeTargets.Class, AllowMultiple = false )]
	[Obfuscation( Exclude = true, ApplyToMembers = true )]
	public class WorkflowSettableAttribute : Attribute
	{
		public string NamespaceSuffix
		{
			get;
			private set;
		}

		public WorkflowSettableAttribute( string namespace_suffix )
		{
			NamespaceSuffix = namespace_suffix;
		}
	}

	[AttributeUsage( AttributeTargets.Class, AllowMultiple = false )]
	[Obfuscation( Exclude = true, ApplyToMembers = true )]
	public class WorkflowCreateableAttribute : Attribute
	{
		public string NamespaceSuffix
		{
			get;
			private set;
		}

		public WorkflowCreateableAttribute( string namespace_suffix )
		{
			NamespaceSuffix = namespace_suffix;
		}
	}

	[AttributeUsage( AttributeTargets.Field, AllowMultiple = false )]
	[Obfuscation( Exclude = true, ApplyToMembers = true )]
	public class WorkflowPropertyAttribute : Attribute
	{
		public WorkflowPropertyType Settable
		{
			get;
			private set;
		}
		public WorkflowPropertyType Createable
		{
			get;
			private set;
		}

		public string DisplayName
		{
			get;
			private set;
		}

		/// <summary>
		/// The create mode comes first and the set mode second, the reverse of the property order
		/// above. This overload leaves DisplayName null.
		/// </summary>
		public WorkflowPropertyAttribute( WorkflowPropertyType create, WorkflowPropertyType set )
		{
			Settable        = set;
			Createable      = create;
			DisplayName     = null;
		}

		public WorkflowPropertyAttribute( WorkflowPropertyType create, WorkflowPropertyType set , string display_name )
		{
			Settable = set;
			Createable = create;
			DisplayName = display_name;
		}
	}
}

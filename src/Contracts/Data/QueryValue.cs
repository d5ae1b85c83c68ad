/*
 * Wraps the values used in attribute queries in serializable types and turns match operations into
 * operator text. QueryValue.Create picks a subclass from the runtime type of a value. Each
 * subclass keeps its payload in a data member and exposes it through an untyped Value.
 * QueryValueOperation pairs such a value with an AttributeMatchOperation. DomainValueCollection
 * maps names to these pairs and writes them to XML as plain text, using each operation's enum name
 * and the string form of its Value.
 */
using System;
using System.Collections.Generic;
using Tuple = System.Tuple;
using System.Xml;
using System.Runtime.Serialization;
using System.Reflection;

namespace Contracts.Data
{
	/// <summary>
	/// The KnownType list lets the data-contract serializer read and write each subclass wherever a
	/// member is declared as QueryValue, such as QueryValueOperation.query_value. A new subclass
	/// has to be added here, or it cannot be serialized through those members.
	/// </summary>
	[DataContract]
	[KnownType(typeof(PrimitiveQueryValue))]
	[KnownType(typeof(ContactQueryValue))]
	[KnownType(typeof(ProjectQueryValue))]
	[KnownType(typeof(DateRangeQueryValue))]
	[KnownType(typeof(GroupQueryValue))]
	[KnownType(typeof(RoleQueryValue))]
	[KnownType(typeof(WorkflowQueryValue))]
	[KnownType(typeof(WorkflowAssigneeQueryValue))]
	[Obfuscation(ApplyToMembers = true, Exclude = true)]
	public abstract class QueryValue
	{
		/// <summary>
		/// Each subclass returns its payload here. Most setters cast the incoming object to the
		/// payload type, so a value of another type throws InvalidCastException.
		/// DateRangeQueryValue instead throws ArgumentException.
		/// </summary>
		public abstract object Value { get; set; }

		public QueryValue() {}

		/// <summary>
		/// Convert.ToString gives an empty string when Value is null. The tuple-backed subclasses
		/// print the tuple's own text form.
		/// </summary>
		public override string ToString() { return Convert.ToString(Value); }

		/// <summary>
		/// Tests the runtime type in the order written, and the first match wins. Null and anything
		/// not listed, such as strings, numbers and enums, becomes a PrimitiveQueryValue. Create
		/// never returns DateRangeQueryValue or WorkflowAssigneeQueryValue; those have to be built
		/// with their own constructors.
		/// </summary>
		public static QueryValue Create(object obj) {
			if (obj == null) return new PrimitiveQueryValue(obj);
			if (obj is ContactInfo) return new ContactQueryValue((ContactInfo)obj);
			if (obj is ProjectInfo) return new ProjectQueryValue((ProjectInfo)obj);
			if (obj is GroupInfo) return new GroupQueryValue((GroupInfo)obj);
			if (obj is RoleDefinition) return new RoleQueryValue((RoleDefinition)obj);
			if (obj is Workflow) return new WorkflowQueryValue ((Workflow)obj);
			return new PrimitiveQueryValue(obj);
		}
	}

	[DataContract]
	[Obfuscation(ApplyToMembers = true, Exclude = true)]
	public class PrimitiveQueryValue : QueryValue
	{
		[DataMember] object _val;

		public PrimitiveQueryValue() : base() {}
		public PrimitiveQueryValue(object obj) : base() {
			// Enum values are stored as int, so the serialized data holds a number rather than an
			// enum type. A member whose value is 3 is kept as 3, and ToString then prints 3, not
			// the member name. The Value setter stores whatever it is given without this
			// conversion.
			if(obj != null && obj.GetType().IsEnum) {
				_val = (int)obj;
			} else {
				_val = obj;
			}
		}
		public override object Value {
			get { return _val; }
			set { _val = value; }
		}
	}

	[DataContract]
	[Obfuscation(ApplyToMembers = true, Exclude = true)]
	public class ProjectQueryValue : QueryValue
	{
		[DataMember] ProjectInfo _info;

		public ProjectQueryValue() : base() {}
		public ProjectQueryValue(ProjectInfo info) : base() {
			_info = info;
		}
		public override object Value {
			get { return _info; }
			set { _info = (ProjectInfo)value; }
		}
	}

	[DataContract]
	[Obfuscation(ApplyToMembers = true, Exclude = true)]
	public class ContactQueryValue : QueryValue
	{
		[DataMember] ContactInfo _info;

		public ContactQueryValue() : base() {}
		public ContactQueryValue(ContactInfo info) : base() {
			_info = info;
		}
		public override object Value {
			get { return _info; }
			set { _info = (ContactInfo)value; }
		}
	}

	[DataContract]
	[Obfuscation(ApplyToMembers = true, Exclude = true)]
	public class WorkflowAssigneeQueryValue : QueryValue
	{
		[DataMember] ContactInfo _contact_info;
		[DataMember] List<GroupInfo> _groups;
		[DataMember] List<ProjectRole> _roles;

		public WorkflowAssigneeQueryValue() : base() {}
		public WorkflowAssigneeQueryValue(ContactInfo contact_info, List<GroupInfo> group_info, List<ProjectRole> role_info) : base() {
			_contact_info = contact_info;
			_groups = group_info;
			_roles = role_info;
		}
		public override object Value {
			// Builds a new tuple on every read. The lists inside it are the stored instances, so
			// editing them changes this object.
			get { return new Tuple<ContactInfo, List<GroupInfo>, List<ProjectRole>>(_contact_info, _groups, _roles); }
			set {
				// A null value passes the cast and then throws NullReferenceException at Item1.
				// Any other type throws InvalidCastException.
				var v=(Tuple<ContactInfo, List<GroupInfo>, List<ProjectRole>>)value;
				_contact_info = v.Item1;
				_groups = v.Item2;
				_roles = v.Item3;
			}
		}
	}

	[DataContract]
	[Obfuscation(ApplyToMembers = true, Exclude = true)]
	public class GroupQueryValue : QueryValue
	{
		[DataMember] GroupInfo _info;

		public GroupQueryValue() : base() { }
		public GroupQueryValue(GroupInfo info) : base() {
			_info = info;
		}
		public override object Value {
			get { return _info; }
			set { this._info = (GroupInfo)value; }
		}
	}

	[DataContract]
	[Obfuscation(ApplyToMembers = true, Exclude = true)]
	public class RoleQueryValue : QueryValue
	{
		[DataMember] RoleDefinition _info;

		public RoleQueryValue() : base() { }
		public RoleQueryValue(RoleDefinition info) : base() {
			_info = info;
		}
		public override object Value {
			get { return _info; }
			set { this._info = (RoleDefinition)value; }
		}
	}

	[DataContract]
	[Obfuscation(ApplyToMembers = true, Exclude = true)]
	public class WorkflowQueryValue : QueryValue
	{
		[DataMember] Workflow _info;

		public WorkflowQueryValue() : base() { }
		public WorkflowQueryValue(Workflow info) : base() {
			_info = info;
		}
		public override object Value {
			get { return _info; }
			set { this._info = (Workflow)value; }
		}
	}

	[DataContract]
	[Obfuscation(ApplyToMembers = true, Exclude = true)]
	public class DateRangeQueryValue : QueryValue
	{
		[DataMember] DateTime _from_date, _end_date;

		/// <summary>
		/// The data-contract serializer calls no constructor, so this type deserializes without a
		/// parameterless one.
		/// </summary>
		public DateRangeQueryValue(DateTime from_date, DateTime end_date) : base() {
			this._from_date = from_date;
			this._end_date = end_date;
		}
		public override object Value {
			get { return new Tuple<DateTime, DateTime>(_from_date, _end_date); }
			set {
				// Uses as rather than a cast, so both null and a wrong type reach the
				// ArgumentException below, and the stored dates stay unchanged.
				var vals = value as System.Tuple<DateTime, DateTime>;
				if (vals == null) {
					throw new ArgumentException("Value type must be Tuple<DateTime, DateTime>.");
				} else {
					_from_date = vals.Item1;
					_end_date = vals.Item2;
				}
			}
		}
	}

	[DataContract]
	[Obfuscation(ApplyToMembers = true, Exclude = true)]
	public class QueryValueOperation
	{
		/// <summary>
		/// Declared as the abstract QueryValue, so it relies on the KnownType list of QueryValue to
		/// serialize the concrete subclass.
		/// </summary>
		[DataMember] public QueryValue query_value;
		[DataMember] public AttributeMatchOperation operation;

		public QueryValueOperation(QueryValue value, AttributeMatchOperation operation) {
			this.query_value = value;
			this.operation = operation;
		}

		/// <summary>
		/// Returns only the operator, with a space on each side so it can sit between two operands.
		/// For strings, EqualTo, StartsWith, EndsWith and Contains all give LIKE, and NotEqualTo
		/// and DoesntContain give NOT LIKE, so the text alone does not tell these apart. For
		/// non-strings, StartsWith gives =. The ordering operators ignore is_string, and any
		/// operation outside these ten throws.
		/// </summary>
		public string GetOperationString(bool is_string)
		{
			string op = "";
			if (operation == AttributeMatchOperation.EqualTo || operation == AttributeMatchOperation.StartsWith ||
				operation == AttributeMatchOperation.EndsWith || operation == AttributeMatchOperation.Contains) {
				if (is_string) {
					op = " LIKE ";
				} else {
					op = " = ";
				}
			} else if (operation == AttributeMatchOperation.NotEqualTo || operation == AttributeMatchOperation.DoesntContain) {
				if (is_string) {
					op = " NOT LIKE ";
				} else {
					op = " != ";
				}
			} else if (operation == AttributeMatchOperation.LessThan) {
				op = " < ";
			} else if (operation == AttributeMatchOperation.LessThanEqualTo) {
				op = " <= ";
			} else if (operation == AttributeMatchOperation.GreaterThan) {
				op = " > ";
			} else if (operation == AttributeMatchOperation.GreaterThanEqualTo) {
				op = " >= ";
			} else {
				throw new Exception("Unknown operation type");
			}

			return op;
		}
	}

	[Obfuscation(ApplyToMembers = true, Exclude = true)]
	public class DomainValueCollection : Dictionary<string, QueryValueOperation>
	{
		public DomainValueCollection() : base() {}

		/// <summary>
		/// Appends one Values element to parent. It gets one Value child per key, carrying the key
		/// as Name, and each Value holds an Operation child with the operation's enum name and the
		/// text of its Value. Entries come out in dictionary enumeration order, which is not
		/// guaranteed to be insertion order. An empty collection still writes an empty Values
		/// element.
		/// </summary>
		public void Save(XmlElement parent)
		{
			// New elements must come from the owner document of parent, or AppendChild rejects
			// them.
			XmlDocument doc = parent.OwnerDocument;

			XmlElement value_ele = doc.CreateElement("Values");
			parent.AppendChild(value_ele);

			foreach (string key in this.Keys) {
				XmlElement current = doc.CreateElement("Value");
				current.SetAttribute("Name", key);
				value_ele.AppendChild(current);

				XmlElement v_elem = doc.CreateElement("Operation");
				current.AppendChild(v_elem);
				QueryValueOperation val = this[key];
				v_elem.SetAttribute("Operation", val.operation.ToString());
				// Payloads such as ContactInfo are written through their own string form, so only
				// text survives. A null query_value throws NullReferenceException here.
				v_elem.SetAttribute("Value", Convert.ToString(val.query_value.Value));
			}
		}
	}
}

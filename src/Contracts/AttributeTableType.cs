using System.Runtime.Serialization;

namespace Contracts
{
	/// <summary>
	/// Attribute table type used to assoicate attributes with a group of tables.
	/// </summary>
	[DataContract]
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class AttributeTableType
	{
		#region Attributes

		/// <summary>
		/// Attribute value being held.
		/// </summary>
		[DataMember]
		private readonly string _table_type;

		#endregion Attributes

		#region Properties

		/// <summary>
		/// Table type value.
		/// </summary>
		public string Value
		{
			get
			{
				return _table_type;
			}
		}

		#endregion Properties

		#region Constructors

		/// <summary>
		/// Noninstantiable type with constructor having private visibility.
		/// </summary>
		/// <param name="table_type">Internal table type value.</param>
		private AttributeTableType(string table_type)
		{
			// The constructor is private, so values come only from the static fields below or from
			// deserializing _table_type.
			_table_type = table_type;
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Equals function comparator.
		/// </summary>
		/// <param name="obj">Attribute table type instance.</param>
		/// <returns>Boolean vlaue indicating whether the instance is equivalent to this instance or not.</returns>
		public override bool Equals(object obj)
		{
			// Compares by Value, not by reference, because a deserialized instance is a separate
			// object from the static field it matches. Null or any other type gives false.
			AttributeTableType type = obj as AttributeTableType;

			if (type == null)
			{
				return false;
			}

			return Value.Equals(type.Value);
		}

		/// <summary>
		/// Hash code of the table type value, so that equal instances hash alike.
		/// </summary>
		/// <returns>Hash code of the table type value.</returns>
		public override int GetHashCode()
		{
			// The hash comes from the same Value that Equals compares, so equal instances land in
			// the same hash bucket.
			return Value.GetHashCode();
		}

		#region Operators

		/// <summary>
		/// Converted Attribute Table Type with default scope value set to contact.
		/// </summary>
		public static readonly AttributeTableType Contact = new AttributeTableType("Contact");

		/// <summary>
		/// Converted Attribute Table Type with default scope value set to company.
		/// </summary>
		public static readonly AttributeTableType Company = new AttributeTableType("Company");

		/// <summary>
		/// Converted Attribute Table Type with default scope value set to watch folder.
		/// </summary>
		public static readonly AttributeTableType WatchFolder = new AttributeTableType("WatchFolder");

		/// <summary>
		/// Converted Attribute Table Type with default scope value set to project.
		/// </summary>
		public static readonly AttributeTableType Project = new AttributeTableType("Project");

		#endregion Operators

		#endregion Methods
	}
}

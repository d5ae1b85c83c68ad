/*
 * Describes a file set type by name and description, with the number of file sets of that type.
 */
using System;
using System.Runtime.Serialization;
using Contracts.Expressions.Properties;

namespace Contracts.Data {
	[DataContract]
	public class IssuedFileSetType : ISynergyEntity {

		[DataMember]
		public EntityID type_id { get; set; }

		[DataMember]
		public int num_file_sets;

		[DataMember]
		[PropertyExpression("Name")]
		public string type_name { get; set; }

		[DataMember]
		[PropertyExpression("Description")]
		public string description { get; set; }

		/// <summary>
		/// id aliases type_id and is not itself a DataMember, so only type_id carries the value
		/// when serialized.
		/// </summary>
		public EntityID id {
			get { return type_id; }
			set { type_id = value; }
		}

		public EntityType Type {
			get {
				return EntityType.FileSetType;
			}
		}

		/// <summary>
		/// Returns type_name, so the type displays by name; null if the name is unset.
		/// </summary>
		public override string ToString() {
			return type_name;
		}

	}
}

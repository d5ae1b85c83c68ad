/*
 * A reusable change description with a short name, full text, change type and display order; it is
 * an ISynergyEntity typed PredefinedChangeDescription.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data {
	[DataContract]
	public class PredefinedChangeDescription : ISynergyEntity {

		[DataMember]
		public EntityID id { get; set; }

		public EntityType Type {
			get {
				return EntityType.PredefinedChangeDescription;
			}
		}

		[DataMember]
		public string full_description;

		[DataMember]
		public string description_name;

		[DataMember]
		public ChangeDescriptionType change_type;

		[DataMember]
		public int display_order;

		/// <summary>
		/// Returns description_name, so the entry displays by its short name.
		/// </summary>
		public override string ToString() {
			return description_name;
		}
	}
}

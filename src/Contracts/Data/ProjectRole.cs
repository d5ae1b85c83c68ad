/*
 * ProjectRole lists the contacts filling a role in one project; RoleContact ties one contact to a
 * role at a numbered position.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data {
	[DataContract]
	public class ProjectRole {

		[DataMember]
		public RoleDefinition role;
		[DataMember]
		public EntityID project_id;
		/// <summary>
		/// Starts as an empty list for objects built in code, so callers can add without a null
		/// check.
		/// </summary>
		[DataMember]
		public List<ContactInfo> filled_positions = new List<ContactInfo>();
	}

	[DataContract]
	public class RoleContact {
		[DataMember]
		public EntityID role_id;
		[DataMember]
		public EntityID contact_id;
		[DataMember]
		public int position;

		/// <summary>
		/// RoleContact has only this constructor, so code must supply all three values together.
		/// </summary>
		public RoleContact(EntityID role_id, EntityID contact_id, int position) {
			this.role_id = role_id;
			this.contact_id = contact_id;
			this.position = position;
		}
	}
}

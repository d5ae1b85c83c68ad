/*
 * Defines a role: a name, allowed and denied access, and a number of positions. id aliases
 * role_id, which is the serialized field, and ToString shows role_name.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data {
	[DataContract]
	public class RoleDefinition: ISynergyEntity {
		[DataMember]
		public EntityID role_id;
		[DataMember]
		public string role_name;
		[DataMember]
		public RoleAccessType allowed;
		[DataMember]
		public RoleAccessType denied;
		[DataMember]
		public int num_positions;

		public EntityID id {
			get { return role_id; }
			set { role_id = value; }
		}

		public override string ToString() {
			return role_name;
		}

		public EntityType Type {
			get {
				return EntityType.RoleDefinition;
			}
		}
	}
}

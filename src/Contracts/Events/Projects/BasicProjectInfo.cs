/*
 * Serializable project settings: name, description, a new parent with a parent_changed flag, and
 * flags for display, naming rules and locking.
 */
using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events.Projects
{
	[DataContract]
	public class BasicProjectInfo
	{
		[DataMember]
		public string name;

		[DataMember]
		public string description;

		[DataMember]
		public EntityID new_parent;

		[DataMember]
		public bool parent_changed;

		[DataMember]
		public bool always_display_parent;

		[DataMember]
		public bool inherits_file_naming_rules;

		[DataMember]
		public bool delete_locked;

		/// <summary>
		/// Unlike the other flags, this one starts as true.
		/// </summary>
		[DataMember]
		public bool inherit_permissions = true;
	}
}

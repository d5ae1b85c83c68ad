/*
 * Carries task data exchanged with the server: TaskUpdate holds a task's new progress and state,
 * and TaskCC models CC recipients. Each of the three TaskCC subclasses wraps one contact, group or
 * role and derives id, Name and Type from it. The KnownType list lets any of them be serialized
 * where a TaskCC is declared.
 */
namespace Contracts.Data
{
	using System;
	using System.Xml.XPath;
	using System.Runtime.Serialization;
	using System.Reflection;


	[DataContract]
	[Obfuscation( Exclude = true, ApplyToMembers = true )]
	public class TaskUpdate
	{
		[DataMember]
		public EntityID todo_id;

		[DataMember]
		public int new_progress;

		[DataMember]
		public EntityID new_state;
	}

	[DataContract]
	[KnownType( typeof( TaskContactCC ) )]
	[KnownType( typeof( TaskGroupCC ) )]
	[KnownType( typeof( TaskRoleCC ) )]
	public abstract class TaskCC
	{
		/// <summary>
		/// These abstract members carry no DataMember, so only each subclass's wrapped object is
		/// serialized, and these values are recomputed from it.
		/// </summary>
		public abstract EntityID id { get; }

		public abstract string Name { get; }
		public abstract TaskCCType Type { get; }
	}


	[DataContract]
	public class TaskContactCC : TaskCC
	{
		[DataMember]
		public ContactInfo contact;

		public TaskContactCC( ContactInfo contact )
		{
			this.contact = contact;
		}

		public override string Name
		{
			// contact must be non-null, since Name and id dereference it without checks.
			get { return contact.ToString(); }
		}

		public override TaskCCType Type
		{
			get { return TaskCCType.Contact; }
		}

		public override EntityID id
		{
			get { return contact.id; }
		}
	}

	[DataContract]
	public class TaskGroupCC : TaskCC
	{
		[DataMember]
		public GroupInfo group;

		public TaskGroupCC( GroupInfo group )
		{
			this.group = group;
		}

		public override string Name
		{
			// group must be non-null for both Name and id.
			get { return group.group_name; }
		}

		public override TaskCCType Type
		{
			get { return TaskCCType.Group; }
		}

		public override EntityID id
		{
			get { return group.group_id; }
		}
	}

	[DataContract]
	public class TaskRoleCC : TaskCC
	{
		[DataMember]
		public RoleDefinition role;

		public TaskRoleCC( RoleDefinition r )
		{
			this.role = r;
		}

		public override string Name
		{
			// A null role gives null for both Name and id instead of throwing.
			get { return role == null ? null : role.role_name; }
		}

		public override TaskCCType Type
		{
			get { return TaskCCType.Role; }
		}

		public override EntityID id
		{
			get { return role == null ? null : role.role_id; }
		}
	}
}

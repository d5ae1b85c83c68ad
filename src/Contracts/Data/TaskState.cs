namespace Contracts.Data
{
	using System;
	using System.Collections.Generic;
	using System.Xml.XPath;
	using System.Runtime.Serialization;

	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

	using System.Reflection;
	using System.Dynamic;

	using Contracts.Expressions.Properties;

	using ZetaLongPaths;

	/// <summary>
	/// Possible types of TaskState used in known task validation
	/// NOTE: If you change this, make sure you update the database rules check so that the right number of states are set for this type
	/// </summary>
	public enum TaskClosureStatus
	{
		None = 0, // not used anywhere
		TaskStatusOpenReady, // Used to mark tasks which are open and available to "start" working on
		TaskStatusOpenBlocked, // Used to mark tasks which are open and cant start working on it yet
		TaskStatusNoAction, // Task closure status has current state with no next state
		TaskStatusClosedSuccess, // Task has been successfully closed
		TaskStatusClosedFailure, // Task has been closed as a failure
		TaskStatusWebOnly, // Tasks in this state are marked "webonly" - and only visible on web UI, not in taskview
		TaskStatusArchived, // Tasks in this state are marked as "archived"

		TaskStatusBreakout, // Tasks in this state should "breakout" the joblist (e.g. used by taskviwer to route tasks)
		TaskStatusNextState, // This state is purely to record the "next" state that this task should go through before going to real closure state.
		TaskStatusNextStateReverse, // This state is a bit like NextState - however not visible to users, and is used to return the task back to its previous state.
		TaskStatusDeleted // Tasks in this state are marked "deleted"
	}

	[DataContract]
	[Obfuscation( Exclude = true, ApplyToMembers = true )]
	public class TaskState : BaseEFEntity, IImportTarget, IHasAttributes, ISynergyEntity
	{
		/// <summary>
		/// Attributes start as an empty list, so a new state never reports null attributes.
		/// </summary>
		public TaskState()
		{
			attributes = new List<AttributeInfo>();
		}

		[DataMember]
		public EntityID id { get; set; }
		/// <summary>
		/// Reads 0 when id is null. The setter builds a new EntityID that keeps ServerID and
		/// ServerGUID and creates one if id was null.
		/// </summary>
		public long id_id
		{
			get { return id == null ? 0 : id.ID; }
			set {
                    EntityID decomposed = id ?? new EntityID();
					id = new EntityID( value, decomposed.ServerID, decomposed.ServerGUID );
				}
		}
		/// <summary>
		/// Mirrors id_id: replaces only ServerID and keeps ID and ServerGUID.
		/// </summary>
		public int id_serverid
		{
			get { return id == null ? 0 : id.ServerID; }
			set {
                    EntityID decomposed = id ?? new EntityID();
					id = new EntityID( decomposed.ID, value, decomposed.ServerGUID );
				}
		}

		[DataMember]
		[PropertyExpression( "Name" )]
		public string name { get; set; }
		[DataMember]
		public int sort_order { get; set; }

		[DataMember]
		public TaskClosureStatus is_closure;
		/// <summary>
		/// Stored as a byte, so every TaskClosureStatus value must stay within 0..255.
		/// </summary>
		public byte is_closure_db_field { get { return (byte)is_closure; } set { is_closure = (TaskClosureStatus)value; } }
		public string task_type_name;

		[DataMember]
		public List<AttributeInfo> attributes { get; set; }

		/// <summary>
		/// [Optional] Completion percentage for which this task state should be defined
		/// </summary>
		[DataMember]
		public int? completion_percentage { get; set; }


		public override string ToString()
		{
			return name;
		}

		/// <summary>
		/// Equality depends only on id, so name, sort order and closure status do not matter.
		/// </summary>
		public override bool Equals(object obj)
		{
			var state = obj as TaskState;
			if (state == null)
				return false;

			return state.id == this.id;
		}

		public override int GetHashCode()
		{
			// A null id or an ID of 0 hashes to 0, so unsaved states share one bucket.
			if ( this.id != null && this.id.ID != 0 )
				return this.id.GetHashCode();

			return 0;
		}

		public EntityType Type { get { return EntityType.TaskState; } }
	}
}

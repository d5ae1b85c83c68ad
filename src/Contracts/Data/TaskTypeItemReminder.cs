/*
 * Sets up a reminder for a task type: timing mode, delta kind and size, whom to remind, and
 * whether it recurs or continues after the task starts or finishes.
 */
using System.Runtime.Serialization;

namespace Contracts.Data {
	[DataContract]
	public class TaskTypeItemReminder {
		[DataMember]
		public EntityID id;
		[DataMember]
		public EntityID type_id;
		/// <summary>
		/// Defaults: remind relative to the due date, a delta of 1, and a target of type User.
		/// </summary>
		[DataMember]
		public TaskReminderType reminder_type = TaskReminderType.RemindRelativeToDueDate;
		[DataMember]
		public RemindDeltaType remind_delta_type;
		[DataMember]
		public int remind_delta = 1;
		[DataMember]
		public EntityType remind_who_type = EntityType.User;
		[DataMember]
		public EntityID remind_who;
		[DataMember]
		public bool is_recurring;
		[DataMember]
		public bool remind_even_after_started;
		[DataMember]
		public bool remind_even_after_finished;
	}
}

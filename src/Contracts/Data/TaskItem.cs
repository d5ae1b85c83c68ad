/*
 * Data contract for a task in a job, carrying its identifiers, state, assignment, dates, child
 * tasks and dependencies; PropertyExpression tags expose fields under expression names. Computed
 * members build display strings and day counts from the date modes, average the progress of the
 * child tree, and list the contacts behind an assignment. ShallowCopy takes most fields from
 * another task, and ToChangeTrackerString builds a string from chosen fields plus the attributes
 * for change tracking. TaskItemPreview holds CC entries and history.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Reflection;
using Contracts.Expressions.Properties;

namespace Contracts.Data
{
    [DataContract, Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class TaskItem : IHasAttributes, IImportTarget, IChangeTrackable, ISynergyEntity
    {
        [DataMember]
        public EntityID item_id;
        [DataMember, PropertyExpression("ParentJob", ReturnAs = typeof(ProjectInfo)), PropertyExpression("Job", ReturnAs = typeof(ProjectInfo))]
        public EntityID project_id;
        [DataMember, PropertyExpression("ParentTask", ReturnAs = typeof(TaskItem))]
        public EntityID parent_item_id;
        [DataMember, PropertyExpression("Name")]
        public string name;
        [DataMember, PropertyExpression("Description")]
        public string description;
        [DataMember, PropertyExpression("Progress")]
        public int progress;
        [DataMember, PropertyExpression("Priority")]
        public TaskPriority priority;
        [DataMember, PropertyExpression("State", ReturnAs = typeof(TaskState))]
        public EntityID task_state;
        [DataMember, PropertyExpression("StateName")]
        public string task_state_name;
        [DataMember, PropertyExpression("IsClosed")]
        public bool is_closed;

        [DataMember]
        public AssignedEntity assigned_entity;
        [DataMember]
        public EntityID assigned_by;
        [DataMember, PropertyExpression("Owner")]
        public ContactInfo item_owner;

        [DataMember]
        public List<TaskHistory> history;

        /// <summary>
        /// Both dates default to DateTime.MinValue. The matching date mode, not the value, decides
        /// whether a date counts as set, because the string and day-count properties check only the
        /// mode.
        /// </summary>
        [DataMember]
        public DateTime due_date_utc = DateTime.MinValue;
        [DataMember]
        public TaskDateMode due_date_mode;
        [DataMember, PropertyExpression("RelativeDueDays")]
        public int relative_due_date_days;
        [DataMember]
        public DateTime start_date_utc = DateTime.MinValue;
        [DataMember]
        public TaskDateMode start_date_mode;
        [DataMember, PropertyExpression("RelativeStartDays")]
        public int relative_start_date_days;

        /// <summary>
        /// Nested subtasks; GetProgress and ContainsChild both accept null here.
        /// </summary>
        [DataMember]
        public List<TaskItem> children;

        [DataMember]
        public string user_task_id;

        [DataMember]
        public List<EntityID> depends_on_ids;


        /// <summary>
        /// A new task starts at version 1, and task_type_name starts empty rather than null.
        /// </summary>
        [DataMember, PropertyExpression("Version")]
        public int version = 1;

        [DataMember, PropertyExpression("TaskType", ReturnAs = typeof(TaskType))]
        public EntityID task_type_id;
        [DataMember, PropertyExpression("TaskTypeName")]
        public string task_type_name = "";

        [DataMember, PropertyExpression("TaskPath")]
        public string task_path;
        [DataMember, PropertyExpression("JobPath")]
        public string project_path;

        [DataMember]
        public TaskAction dependent_task_action;
        [DataMember]
        public TaskAction start_task_action;

        [DataMember]
        public int order;

        [DataMember]
        public int colour;

        public TaskItem()
        {
        }

        /// <summary>
        /// id is an alias for item_id, so the task's ID can be read and written under the ID
        /// expression name.
        /// </summary>
        [PropertyExpression("ID")]
        public EntityID id
        {
            get { return item_id; }
            set { item_id = value; }
        }

        /// <summary>
        /// Computed again through GetProgress on every read; nothing is cached.
        /// </summary>
        [PropertyExpression("AllProgress")]
        public int AllProgress
        {
            get
            {
                return GetProgress();
            }
        }

        [DataMember]
        public List<AttributeInfo> attributes { get; set; }

        /// <summary>
        /// Returns "Not set" when the mode is None. Otherwise it converts the stored UTC date to
        /// local time and formats it as a short date in the current culture.
        /// </summary>
        [PropertyExpression("DueDate")]
        public string DueDateString
        {
            get
            {
                if (due_date_mode == TaskDateMode.None)
                    return "Not set";
                else
                    return due_date_utc.ToLocalTime().ToShortDateString();
            }
        }

        [PropertyExpression("StartDate")]
        public string StartDateString
        {
            get
            {
                if (start_date_mode == TaskDateMode.None)
                    return "Not set";
                else
                    return start_date_utc.ToLocalTime().ToShortDateString();
            }
        }

        // expressions need objects as values due to giving a value of "Not set" when DueDays are not set.
        [PropertyExpression("DueDays")]
        public object DueDays
        {
        	get
        	{
        		if (due_date_mode == TaskDateMode.None)
        			return "Not set";

                // Both dates are cut to midnight, so the difference is a whole number of days. The
                // due date's Year/Month/Day are used as stored, with no conversion to local time.
                // For example, today on the 10th and due on the 13th gives 3, and due on the 8th
                // gives -2.
                DateTime today = new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month, DateTime.UtcNow.Day);
                DateTime other = new DateTime(due_date_utc.Year, due_date_utc.Month, due_date_utc.Day);
                TimeSpan remaining = other - today;

                return (int)Math.Ceiling(remaining.TotalDays);
            }
        }

        [PropertyExpression("StartDays")]
        public object StartDays
        {
            get
            {
                if (start_date_mode == TaskDateMode.None)
                    return "Not set";

                // Same day arithmetic as DueDays; for example, a start date of yesterday gives -1.
                DateTime today = new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month, DateTime.UtcNow.Day);
                DateTime other = new DateTime(start_date_utc.Year, start_date_utc.Month, start_date_utc.Day);
                TimeSpan remaining = other - today;

                return (int)Math.Ceiling(remaining.TotalDays);
            }
        }

        /// <summary>
        /// Copies fields from other into this task. assigned_entity is copied through Copy, and
        /// null stays null. depends_on_ids ends up as the same list instance as in other. history,
        /// children, attributes, assigned_by and project_path are not copied and keep this task's
        /// own values.
        /// </summary>
        public void ShallowCopy(TaskItem other)
        {
            this.item_id = other.item_id;
            this.project_id = other.project_id;
            this.parent_item_id = other.parent_item_id;
            this.name = other.name;
            this.description = other.description;
            this.progress = other.progress;
            this.priority = other.priority;
            this.task_state = other.task_state;
            this.task_state_name = other.task_state_name;
            this.is_closed = other.is_closed;
            this.assigned_entity = other.assigned_entity?.Copy();
            this.item_owner = other.item_owner;
            this.due_date_utc = other.due_date_utc;
            this.start_date_utc = other.start_date_utc;
            this.due_date_mode = other.due_date_mode;
            this.start_date_mode = other.start_date_mode;
            this.relative_start_date_days = other.relative_start_date_days;
            this.relative_due_date_days = other.relative_due_date_days;
            this.user_task_id = other.user_task_id;
            this.depends_on_ids = other.depends_on_ids;
            this.version = other.version;
            this.task_type_id = other.task_type_id;
            this.task_type_name = other.task_type_name;
            this.dependent_task_action = other.dependent_task_action;
            this.start_task_action = other.start_task_action;
            this.order = other.order;
            this.colour = other.colour;
            this.task_path = other.task_path;
        }

        public int GetProgress()
        {
            // Uses the children only when this task has some and its own progress is 0. The result
            // is the integer mean of each child's recursive progress: children at 50, 25 and 0
            // give 75/3 = 25, and children at 1 and 0 give 0 because the division truncates.
            if(children != null && children.Count > 0 && this.progress == 0)
            {
                int total = 0;
                foreach(TaskItem subtask in children)
                {
                    total = total + subtask.GetProgress();
                }
                return (int)(total / children.Count);
            }
            return this.progress;
        }

        /// <summary>
        /// Looks only at direct children, not grandchildren, and compares item_id with EntityID's
        /// == operator.
        /// </summary>
        public bool ContainsChild(EntityID id)
        {
            if (children == null)
                return false;

            foreach (TaskItem t in children)
            {
                if (t.item_id == id)
                    return true;
            }
            return false;
		}

        /// <summary>
        /// Builds a new list on every read. It is empty when there is no assignment, holds the
        /// single contact for an AssignedContact, or holds the role's filled positions for an
        /// AssignedRole; any other assignment type gives an empty list.
        /// </summary>
        public IEnumerable<ContactInfo> AssignedContacts
        {
            get
            {
                var contacts = new List<ContactInfo>();
                if (assigned_entity == null)
                    return contacts;

                if( assigned_entity is AssignedContact )
                {
                    contacts.Add(( assigned_entity as AssignedContact).contact);
                }
                else if( assigned_entity is AssignedRole )
                {
                    contacts.AddRange((assigned_entity as AssignedRole).role.filled_positions);
                }

                return contacts;
            }
        }

        /// <summary>
        /// Lists the tracked fields, then appends the attributes string. Fields left out of the
        /// array, such as order, colour, dependencies and the relative day counts, do not affect
        /// the result.
        /// </summary>
        public string ToChangeTrackerString()
        {
            return ChangeTrackerHelper.GetFieldsString(new object[] 
            {
                 project_id,parent_item_id,task_type_id,name,description,progress,priority,task_state,task_state_name,
                 item_owner,assigned_entity,start_date_utc,start_date_mode,due_date_utc,due_date_mode
            }) + ChangeTrackerHelper.GetAttributesString(attributes);
        }

        public EntityType Type
        {
            get { return EntityType.Task;}
        }
    }


    /// <summary>
    /// Holds CC entries and history for a task; the workflow attributes mark it as creatable and
    /// settable under the name Task.
    /// </summary>
    [DataContract, Obfuscation(Exclude = true, ApplyToMembers = true)]
    [WorkflowCreateable("Task"), WorkflowSettable("Task")]
    public class TaskItemPreview
	{
        [DataMember]
  		public List<TaskCC> task_cc;
        [DataMember]
  		public List<TaskHistory> task_history;
	}
}

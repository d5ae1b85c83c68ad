/*
 * Defines serializable payloads for task work: copying, moving, reordering, searching, purging and
 * saving task items and templates, task types and their states, and task reminders. Items are
 * addressed by EntityID throughout, and several payloads pair a list of records to save with a set
 * of ids to drop.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Contracts.Data;


namespace Contracts.Events.Tasks
{
    [DataContract]
    public class CopyTaskItemEventData : EventData
    {
        [DataMember] public Dictionary<EntityID, string> task_ids;
        [DataMember] public EntityID copy_to_id;
        [DataMember] public EntityType copy_to_type;
    }

    [DataContract]
    public class DeleteTaskReminderEventData : EventData
    {
        [DataMember] public EntityID reminder_id;
    }

    [DataContract]
    public class CreateTaskReminderEventData : EventData
    {
        [DataMember] public TaskItemReminder reminder_data;
    }

    

    [DataContract]
    public class DeleteTaskTypeEventData : EventData
    {
        [DataMember] public EntityID task_type_id;
    }

  

    [DataContract]
    public class MoveTaskItemEventData : EventData
    {
        /// <summary>
        /// Maps each moved task id to an order number. It starts empty when built in code but is
        /// null after deserializing a payload that omits it.
        /// </summary>
        [DataMember] public Dictionary<EntityID, int> new_order = new Dictionary<EntityID, int>();
        [DataMember] public EntityID new_project;
        [DataMember] public EntityID new_parent;
    }

    [DataContract]
    public class ReorderTasksEventData : EventData
    {
        /// <summary>
        /// Every listed task shares the one target position under the one parent, and
        /// parent_is_project records whether parent_id refers to a project.
        /// </summary>
        [DataMember] public List<EntityID> task_ids;
        [DataMember] public int new_position;
        [DataMember] public EntityID parent_id;
        [DataMember] public bool parent_is_project;
    }

    [DataContract]
    public class SearchTasksEventData : EventData
    {
        [DataMember] public SearchQuery query;
    }

    [DataContract]
    public class TaskTypeEventData : EventData
    {
        [DataMember] public TaskType task_type;
        [DataMember] public List<TaskState> states;
        [DataMember] public List<TaskTypeItemReminder> reminders;
        [DataMember] public HashSet<EntityID> del_reminders;
    }

    [DataContract]
    public class PurgeTaskItemEventData : EventData
    {
        [DataMember] public List<EntityID> to_do_items;
        [DataMember] public string description = "";
    }

    [DataContract]
    public class UpdateToDoListStateEventData : EventData
    {
        [DataMember] public List<TaskState> states;
        [DataMember] public HashSet<EntityID> states_to_del;
        [DataMember] public EntityID task_type_id;
    }

    [DataContract]
    public class TaskEventData : EventData
    {
        [DataMember] public TaskItem item;
        [DataMember]
        public Dictionary<TaskCCType, HashSet<EntityID>> cc_ids;
        [DataMember]
        public List<TaskItemReminder> reminders;
        [DataMember]
        public List<AssociatedEntity> associated_entities;

        [DataMember] public WorkflowNonAttributeCaptureData capture_data;
        /// <summary>
        /// Starts as an empty string when built in code; a deserialized payload that lacks the
        /// member holds null instead.
        /// </summary>
        [DataMember] public string change_message = "";
    }


    /// <summary>
    /// Mirrors TaskEventData, but drops capture_data and adds a task_type_id.
    /// </summary>
    [DataContract]
    public class TemplateTaskEventData : EventData
    {
        [DataMember] public TaskItem item;
        [DataMember]
        public EntityID task_type_id;
        [DataMember]
        public Dictionary<TaskCCType, HashSet<EntityID>> cc_ids;
        [DataMember]
        public List<TaskItemReminder> reminders;
        [DataMember]
        public List<AssociatedEntity> associated_entities;
        [DataMember] public string change_message = "";
    }
}

/*
 * A task type: name, colour, description, creator, creation date, workflow, actions for dependent
 * and started tasks, and attributes. id aliases task_type_id, the serialized field, and ToString
 * shows name.
 */
using System;
using System.Collections.Generic;
using Contracts.Expressions.Properties;
using System.Runtime.Serialization;

namespace Contracts.Data {
	[DataContract]
	public class TaskType: ISynergyEntity, IHasAttributes, IImportTarget {

		/// <summary>
		/// Starts with an empty attributes list so callers can add without a null check.
		/// </summary>
		public TaskType() {
			attributes = new List<AttributeInfo>();
		}

		public override string ToString() {
			return name;
		}

		#region Properties

		public EntityID id {
			get { return task_type_id; }
			set { task_type_id = value; }
		}

		[DataMember]
		public List<AttributeInfo> attributes { get; set; } 

		public EntityType Type {
			get {
				return EntityType.TaskState;
			}
		}
		#endregion

		#region Public members

		[DataMember]
		public EntityID task_type_id;
		[DataMember]
		public string name;
		[DataMember]
		public int colour;
		[DataMember]
		public string description;
		[DataMember]
		public EntityID created_by_id;
		[DataMember]
		public DateTime create_date_utc;
		[DataMember]
		public TaskAction dependent_task_action;
		[DataMember]
		public TaskAction start_task_action;
		[DataMember]
		public EntityID workflow_id;

		#endregion
	}
}

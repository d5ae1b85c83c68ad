using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Reflection;

namespace Contracts.Data.ImportModel
{
    /// <summary>
    /// Represents a task for the purpose of passing data into B-Projects.  Does not represent a database entity, but instead is 
    /// represents the properties needed when passing in tasks through the Import web service.
    /// </summary>
    [DataContract]
    [Serializable]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Task : AttributedImportEntity, IAssociable, IIdentifyByAttribute
    {
        /// <summary>
        /// Only Associations is initialized. CreatedBy, Assignee, State, the dates and Progress
        /// stay null until set, and Priority keeps its default enum value. Nothing in this class
        /// limits Progress to 0..100.
        /// </summary>
        public Task()
            : base()
        {
            Associations = new List<Association>();
        }

        /// <summary>
        /// A brief title for the task
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// A more in depth description of what this task entails and how to accomplish it
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// The action is ignored, so these are required for every action, not only Create.
        /// CreatedBy must be a Contact object, not a name.
        /// </summary>
        protected override void ValidateRequiredFields(ImportAction action)
        {
            IsRequired(this, p => p.Name);
            IsRequired(this, p => p.Description);
            IsRequired(this, p => p.CreatedBy);
        }

        /// <summary>
        /// Returns null when Name is unset.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        #region IIdentifyBy Implementations
        /// <summary>
        /// A task can only be identified by attribute. This call replaces any earlier Identity.
        /// </summary>
        public void IdentifyByAttribute(IAttribute attrib)
        {
            Identity = new AttributeIdentity(attrib, this);
        }
        #endregion

        /// <summary>
        /// List of entities to associate this entity with
        /// </summary>
        [DataMember]
        public List<Association> Associations { get; set; }

        /// <summary>
        /// Value from 0 to 100 indicating how close to completion this 
        /// task is.  0 = not started, 100 = completed
        /// </summary>
        [DataMember]
        public int? Progress { get; set; }

        /// <summary>
        /// Indicates the level of importance for this task 
        /// </summary>
        [DataMember]
        public TaskPriority Priority { get; set; }

        /// <summary>
        /// The contact that created this task
        /// </summary>
        [DataMember]
        public Contact CreatedBy { get; set; }

        /// <summary>
        /// The contact that is assigned to complete this task
        /// </summary>
        [DataMember]
        public Contact Assignee { get; set; }

        /// <summary>
        /// [Optional] Date at which work should begin on this task.  May be null or represented as DateTime.MinValue to be ignored
        /// </summary>
        [DataMember]
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// [Optional] Date at which work on this task should be completed.  May be null or represented as DateTime.MinValue to be ignored
        /// </summary>
        [DataMember]
        public DateTime? DueDate { get; set; } 

        /// <summary>
        /// The state this task is in currently.  This uses a one-way mapping which matches 
        /// the TaskState.Name of the passed in task state to the TaskState.Name property of an existing TaskState
        /// </summary>
        [DataMember]
        public TaskState State { get; set; }

        /// <summary>
        /// Optional.  Used for locating the matching TaskType name within the import entity.
        /// </summary>
        [DataMember]
        public string TaskTypeName { get; set; }
    }
}

using System;
using System.Runtime.Serialization;
using System.Reflection;

namespace Contracts.Data.ImportModel
{
    /// <summary>
    /// Represents a task state that can be associated with a task.  Provides a method for adding user-created task states to the system
    /// for use by local jobs. 
    /// </summary>
    [DataContract]
    [Serializable]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class TaskState : AttributedImportEntity, IIdentifyByEntityID, IIdentifyByProperty
    {
        /// <summary>
        /// The display name of this task state.  Is name is already in use, the imported TaskState
        /// is mapped to an existing TaskState already in the system
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Indicates whether this TaskState is one that signifies the end of useful work
        /// being done on this task.  This property is only utilized to fill in the database entry
        /// - it is never checked when an import occurs.  Closure tasks are not enforced, meaning
        /// tasks may be abig to be transitions between 'closure' and 'non closure' states; and 
        /// 2 identically named task states may have diferent closure states depending on where
        /// they are within the project.  Use this property wisely
        /// </summary>
        [DataMember]
        public bool IsClosure { get; set; }

        /// <summary>
        /// The order in which you wish task states to be displayed (optional)
        /// </summary>
        [DataMember]
        public int SortOrder { get; set; }

        /// <summary>
        /// Optional.  Used for locating the matching TaskType name within the import entity.
        /// </summary>
        [DataMember]
        public string TaskTypeName { get; set; }

        /// <summary>
        /// Name is required for every action, since it is what gets matched against existing task
        /// states. The optional SortOrder arrives as 0 and IsClosure as false when omitted.
        /// </summary>
        protected override void ValidateRequiredFields(ImportAction action)
        {
            IsRequired(this, p => p.Name);
        }

        /// <summary>
        /// Returns null when Name is unset.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        #region IIdentifyBy Impementations
        /// <summary>
        /// Each IdentifyBy call replaces Identity, so the last one made wins.
        /// </summary>
        public void IdentifyByProperty(string property_name)
        {
            Identity = new PropertyIdentity(property_name, this);
        }

        public void IdentifyByEntityID(EntityID entity_id)
        {
            // This identity is not handed the task state itself.
            Identity = new EntityIDIdentity(entity_id);
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Reflection;

namespace Contracts.Data.ImportModel
{
    /// <summary>
    /// Represents a project used for the job-mail import process.  Represents no actual entity from the database.  Is instead
    /// used to represent the intended constructure of a Client.  Is received by the web service and converted to a DAL arrangement.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Project : AttributedImportEntity, IAssociable, IIdentifyByAttribute, IIdentifyByEntityID
    {
        /// <summary>
        /// Every collection starts empty rather than null, so callers can add to it at once.
        /// </summary>
        public Project()
            : base()
        {
            Associations = new List<Association>();
            Notes = new List<ProjectNote>();
            Tasks = new List<Task>();
            Folders = new List<Folder>();
            // Sub-projects are themselves Projects, so the tree can nest to any depth. IsReference
            // on the data contract keeps an instance reached twice as one shared object when
            // serialized.
            Projects = new List<Project>();
        }

        /// <summary>
        /// A user friendly name for the project.  Names should be as similar to the external system names as possible
        /// to reduce confusion. This is a required property for creating new projects
        /// </summary>
        [DataMember]
        public string Name { get; set; }


        /// <summary>
        /// A string containing some basic information about what is going on in this project.  Should be fairly brief - its
        /// no substitute for user communication through email and chat.  This is intended to be a record of a project that is
        /// semi-persistent through time.  This is an optional property
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// A collection of ProjectNotes that are associated with this specific project
        /// </summary>
        [DataMember]
        public List<ProjectNote> Notes { get; set; }

        /// <summary>
        /// This is list of entities that this Project wants to associate itself with.  This can include
        /// anything from Companies, to Contacts, to Issue sets
        /// </summary>
        [DataMember]
        public List<Association> Associations { get; set; }

        /// <summary>
        /// Collection of tasks that need to be completed for this project
        /// </summary>
        [DataMember]
        public List<Task> Tasks { get; set; }

        /// <summary>
        /// A list of top-level user-defined folders for this project.  Folders contain a list of their
        /// children, which may be other folders or files
        /// </summary>
        [DataMember]
        public List<Folder> Folders { get; set; }

        /// <summary>
        /// A list of sub-projects of this parent project
        /// </summary>
        [DataMember]
        public List<Project> Projects { get; set; }

        #region IIdentifyBy
        /// <summary>
        /// Sets this project to be identitied by an attribute.
        /// </summary>
        /// <param name="attrib">Attribtue with which to identify this project</param>
        public void IdentifyByAttribute(IAttribute attrib)
        {
            // Each IdentifyBy method overwrites Identity. Whichever is called last decides how
            // this project is matched.
            Identity = new AttributeIdentity(attrib, this);
        }

        /// <summary>
        /// Sets this project to be identitied by a specific property (field) in the job table. 
        /// </summary>
        /// <param name="property_name">Name of the property with which to identify the project</param>
        public void IdentifyByProperty(string property_name)
        {
            Identity = new PropertyIdentity(property_name, this);
        }


        /// <summary>
        /// Sets this project to be identified by its entity id, which is a guid used to identify this project
        /// </summary>
        /// <param name="entity_id">The entity id to indentify this project with</param>
        public void IdentifyByEntityID(EntityID entity_id)
        {
            // Unlike the attribute and property identities, this one is not given the project
            // instance.
            Identity = new EntityIDIdentity(entity_id);
        }

        
        /// <summary>
        /// Identify this project with its path
        /// </summary>
        /// <param name="job_path">Full path of this job, including the job root</param>
        public void IdentifyByPath(string job_path)
        {
            Identity = new PathIdentity(job_path);
        }

        #endregion

        protected override void ValidateRequiredFields(ImportAction action)
        {
            // Name is required only for Create. Any other action accepts a project without a Name.
            if (action == ImportAction.Create)
            {
                IsRequired(this, p => p.Name);
            }
        }

        public override string ToString()
        {
            // Returns null when Name was never set, because the constructor leaves it unassigned.
            return Name;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Reflection;

namespace Contracts.Data.ImportModel
{
    /// <summary>
    /// Represents a contact for the purpose of passing data into B-Projects.  Does not represent a database entity, but instead is 
    /// used to send collections of contacts to be validated and imported. 
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Contact : AttributedImportEntity, IAssociable, IIdentifyByEntityID, IIdentifyByProperty, IIdentifyByAttribute
    {
        public Contact()
            : base()
        {
            // Names and Email start as empty strings rather than null, so a fresh contact's
            // ToString returns "" and not null.
            Associations = new List<Association>();
            FirstName = "";
            LastName = "";
            Email = "";
        }

        /// <summary>
        /// The very first name of this contact
        /// </summary>
        [DataMember]
        public string FirstName { get; set; }

        /// <summary>
        /// The family name of this contact
        /// </summary>
        [DataMember]
        public string LastName { get; set; }

        /// <summary>
        /// The email address of this contact
        /// </summary>
        [DataMember]
        public string Email { get; set; }

        /// <summary>
        /// The action is ignored, so all three fields are required for every action. Project, by
        /// contrast, requires Name only on Create.
        /// </summary>
        protected override void ValidateRequiredFields(ImportAction action)
        {
            IsRequired(this, c => c.FirstName);
            IsRequired(this, c => c.LastName);
            IsRequired(this, c => c.Email);
        }

        /// <summary>
        /// The collection of associations to other entities.  Those other entities will be linked to the contact through those 
        /// associations.  For instance, adding a reference to a particular job will cause that job to be associated
        /// with this contact. 
        /// </summary>
        [DataMember]
        public List<Association> Associations { get; set; }

        /// <summary>
        /// The string representation of this Contact.  Typically the format is {FirstName} {LastName}.  Should only be used for display purposes because
        /// its output is not guaranteed to be formatted a certain way.
        /// </summary>
        /// <returns>Returns the concatonated FirstName and LastName fields with a space (" ") delimiter</returns>
        public override string ToString()
        {
            // Whitespace-only names count as missing. "Ann" with a blank LastName gives "Ann", and
            // "Ann" with "Lee" gives "Ann Lee". If both are blank, FirstName is returned as it
            // stands.
            if (string.IsNullOrWhiteSpace(LastName)) return FirstName;
            if (string.IsNullOrWhiteSpace(FirstName)) return LastName;

            return string.Format("{0} {1}", FirstName, LastName);
        }

        #region IIdentifyBy
        /// <summary>
        /// Each IdentifyBy call replaces Identity, so only the last call takes effect.
        /// </summary>
        public void IdentifyByAttribute(IAttribute attrib)
        {
            Identity = new AttributeIdentity(attrib, this);
        }

        public void IdentifyByProperty(string property_name)
        {
            Identity = new PropertyIdentity(property_name, this);
        }

        public void IdentifyByEntityID(EntityID entity_id)
        {
            // Unlike the other two identities, this one is not handed the contact itself.
            Identity = new EntityIDIdentity(entity_id);
        }
        #endregion
    }
}

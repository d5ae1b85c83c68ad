using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace Contracts.Data.ImportModel
{
    /// <summary>
    /// Represents a project note for the purpose of passing data into B-Projects.  Does not represent a database entity, but instead is 
    /// represents the properties needed when passing in project notes through hte JobMailImport process.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ProjectNote : ImportEntity, IIdentifyByProperty
    {
        /// <summary>
        /// Gets and sets the subject of the email that generated this note.  Should be the same as the subject contained in ExternalID.
        /// </summary>
        [DataMember]
        public string Subject { get; set; }

        /// <summary>
        /// Gets or sets the contact that sent this note e.g. the person that goes in the "From" field of an email
        /// </summary>
        [DataMember]
        public Contact From { get; set; }

        /// <summary>
        /// Gets or sets the body of this note.  In the case of email notes, this would contain the text of all emails.
        /// </summary>
        [DataMember]
        public string Body { get; set; }

        /// <summary>
        /// Gets or sets a value the external system uses to identify this particular
        /// note within the calling system.  Typically, this should be the email subject for the email from whom 
        /// the note was created.
        /// </summary>
        [DataMember]
        public string ExternalID { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// From must be set, but the contact itself is not validated here. CreatedDate is a
        /// DateTime, so its check passes even when never set.
        /// </summary>
        protected override void ValidateRequiredFields(ImportAction action)
        {
            IsRequired(this, n => n.Subject);
            IsRequired(this, n => n.Body);
            IsRequired(this, n => n.From);
            IsRequired(this, n => n.ExternalID);
            IsRequired(this, n => n.CreatedDate);
        }

        public override string ToString()
        {
            return Subject;
        }

        #region IIdentifyBy
        /// <summary>
        /// Typically identified by "ExternalID". Each call adds to any identity already set rather
        /// than replacing it.
        /// </summary>
        public void IdentifyByProperty(string property_name)
        {
            Identity = new PropertyIdentity(property_name, this);
        }
        #endregion


    }
}

/*
 * Carries an issue of an existing file set: the set id, attribute values, recipients with one send
 * mode each, an action, receipt ids, and a send-as-me flag.
 */
namespace Contracts.Events.IssuedFileRegistry
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Contracts.Data;

    /// <summary>
    /// Issue files pages
    /// </summary>
    [DataContract]
    public class IssueExistingFileSetEventData : EventData
    {
        [DataMember]
        public EntityID set_id;

        [DataMember]
        public AttributeValueCollection attrib_vals;
        [DataMember]
        public Dictionary<EntityID, IssueSendMode> issue_to;
        [DataMember]
        public IssueAction action;
        [DataMember]
        public List<EntityID> issue_receipt;
        [DataMember]
        public bool send_email_as_me;

        /// <summary>
        /// Defaults to -1 unless a version is set, and include_transmittal below defaults to true.
        /// </summary>
        [DataMember]
        public int version = -1;
        [DataMember]
        public bool include_transmittal = true;
    }
}

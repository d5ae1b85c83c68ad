/*
 * Carries a set id, recipients as a list of EntityID and IssueSendMode tuples, and the email
 * details.
 */
namespace Contracts.Events.IssuedFileRegistry
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class IssueFileSetNotifyByEmailEventData : EventData
    {
        [DataMember]
        public EntityID set_id;

        /// <summary>
        /// Because this is a list of tuples rather than a dictionary, the same id can appear more
        /// than once.
        /// </summary>
        [DataMember]
        public List<Tuple<EntityID, IssueSendMode>> issue_to;

        [DataMember]
        public IssueByEmail email_details;
    }
}

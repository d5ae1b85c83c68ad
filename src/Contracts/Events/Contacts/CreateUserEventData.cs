/*
 * Carries everything needed to create a user in one message. It holds the contact ID, name, email,
 * identity, password, two role flags, attribute values, module GUIDs and group IDs, plus two
 * action flags.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Contracts.Data;
using Contracts.Events.Projects;

namespace Contracts.Events.Contacts
{

    [DataContract]
    public class CreateUserEventData : EventData
    {
        [DataMember]
        public EntityID contact_id;
        [DataMember]
        public string first_name;
        [DataMember]
        public string last_name;
        [DataMember]
        public string email;
        [DataMember]
        public string identity;
        [DataMember]
        public bool is_sys_admin;
        [DataMember]
        public bool is_job_creator;
        [DataMember]
        public AttributeValueCollection attrib_values;
        [DataMember]
        public string password;
        /// <summary>
        /// Modules are referenced by Guid, while the contact and groups here use EntityID.
        /// </summary>
        [DataMember]
        public List<Guid> modules;
        /// <summary>
        /// Both create_job and send_email are plain bools, so each is false unless the sender sets
        /// it.
        /// </summary>
        [DataMember]
        public bool create_job;
        [DataMember]
        public List<EntityID> groups;
        [DataMember]
        public bool send_email;
    }

}

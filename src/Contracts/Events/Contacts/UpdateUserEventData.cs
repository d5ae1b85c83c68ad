/*
 * Carries an updated user record plus group changes, split into IDs to add and IDs to remove. It
 * also carries an optional new password and a list of module GUIDs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Contracts.Data;

namespace Contracts.Events.Contacts
{

    [DataContract]
    public class UpdateUserEventData : EventData
    {
        [DataMember]
        public UserInfo user;
        [DataMember]
        public List<EntityID> groups_to_add;
        [DataMember]
        public List<EntityID> groups_to_delete;
        [DataMember]
        public string new_password;
        [DataMember]
        public List<Guid> modules;
    }
}

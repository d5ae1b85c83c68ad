/*
 * Contracts for users. UserAccessInfo pairs a user with a list of entity permissions. UserInfo
 * wraps a contact and adds login and role flags, attributes and a personal project. ServerID pairs
 * an integer with a Guid. UserInfo takes its identity from its contact, and its equality and
 * hashing both rest on that contact's ID.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Contracts.Expressions.Properties;

namespace Contracts.Data
{
    [DataContract, System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class UserAccessInfo
    {
        /// <summary>
        /// _info is serialized but exposed read-only through User, while permissions is a public
        /// field that callers can replace.
        /// </summary>
        [DataMember]
        private UserInfo _info;

        [DataMember]
        public List<EntityPermission> permissions;

        public UserAccessInfo(UserInfo info, List<EntityPermission> p)
		{
			_info = info;
			permissions = p;
		}

		public UserInfo User 
		{
			get { return _info; }
		}
    }

    [DataContract, System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	public class UserInfo : ISynergyEntity
	{
        [DataMember, PropertyExpression("Contact")]
        public ContactInfo contact_info;

        [DataMember]
        public string windows_identity;

        [DataMember]
        public bool is_sys_admin;

        [DataMember]
        public bool is_job_creator;

        [DataMember]
        public List<AttributeInfo> attributes;

        [DataMember]
        public bool is_custom_login;

        [DataMember]
        public bool is_locked;

        [DataMember]
        public EntityID personal_project_id;

        /// <summary>
        /// ID assumes contact_info is set; id below returns null and ignores writes when
        /// contact_info is missing.
        /// </summary>
        public EntityID ID
        {
        	get { return contact_info.id; }
        }

        public EntityID id
        {
            get { return contact_info != null ? contact_info.id : null; }
            set { if (contact_info != null) contact_info.id = value; }
        }

        public EntityType Type
        {
            get {  return EntityType.User; }
        }

        public override string ToString()
        {
            return contact_info != null ? contact_info.ToString() : "";
        }

        /// <summary>
        /// Two users are equal when their id values compare equal with ==, so two users who both
        /// lack a contact compare equal. GetHashCode uses the same id and returns 0 when it is
        /// null.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            var item = obj as UserInfo;
            if (item == null)
                return false;

            return this.id == item.id;
        }

        public override int GetHashCode()
        {
            return this.id != null ? this.id.GetHashCode() : 0;
        }
	}

    /// <summary>
    /// A serializable pair of an integer and a Guid, filled in by the constructor; both fields stay
    /// public and writable.
    /// </summary>
    [Serializable, System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ServerID
    {
        public ServerID(int id, Guid guid)
        {
            this.id = id;
            this.guid = guid;
        }

        public int id;
        public Guid guid;
    }
}

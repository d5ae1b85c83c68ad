/*
 * Models something assigned (a contact, a project role or a group) behind one abstract shape, so
 * callers read Type, ID and DisplayName without knowing which kind it is. Each subclass stores one
 * wrapped object in its only serialized field and works out those three properties from it on each
 * read, so nothing derived is serialized. Copy returns a new wrapper of the same subclass around
 * the same field value.
 */
using System;
using System.Data.SqlTypes;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    /// <summary>
    /// KnownType lists the three subclasses so a data contract serializer can handle them wherever
    /// an AssignedEntity is declared.
    /// </summary>
    [DataContract]
    [KnownType(typeof(AssignedRole))]
    [KnownType(typeof(AssignedGroup))]
    [KnownType(typeof(AssignedContact))]
    public abstract class AssignedEntity
    {
        public abstract AssignedEntityType Type { get; }
        public abstract EntityID ID { get; }
        public abstract String DisplayName { get; }

        public abstract AssignedEntity Copy();
    }

    [DataContract]
    public class AssignedContact : AssignedEntity
    {
        [DataMember]
        public ContactInfo contact;

        public override AssignedEntity Copy()
        {
            return new AssignedContact(contact);
        }

        public override AssignedEntityType Type
        {
            get { return AssignedEntityType.Contact; }
        }

        /// <summary>
        /// Requires contact to be non-null; there is no guard here, so a null contact throws
        /// NullReferenceException on read, as DisplayName does.
        /// </summary>
        public override EntityID ID
        {
            get { return contact.id; }
        }

        public override String DisplayName
        {
            get { return contact.ToString(); }
        }

        public AssignedContact(ContactInfo c)
        {
            contact = c;
        }
    }

    [DataContract]
    public class AssignedRole : AssignedEntity
    {
        [DataMember]
        public ProjectRole role;

        public override AssignedEntity Copy()
        {
            return new AssignedRole(role);
        }

        public override AssignedEntityType Type
        {
            get { return AssignedEntityType.ProjectTeam; }
        }

        public override EntityID ID
        {
            get { 
                // Walks role, then role.role, and returns null as soon as either is null, so a
                // partly empty role gives no ID instead of throwing.
                if (role == null)
                    return null;
                if (role.role == null)
                    return null;

                return role.role.role_id;
            }
        }

        public override String DisplayName
        {
            get { 
                // Uses the same null checks as ID, but gives an empty string rather than null in
                // those cases.
                if (role == null)
                    return "";
                if (role.role == null)
                    return "";

                return role.role.role_name;
            }
        }

        public AssignedRole(ProjectRole r)
        {
            role = r;
        }
    }

    [DataContract]
    public class AssignedGroup : AssignedEntity
    {
        [DataMember]
        public GroupInfo group;

        public override AssignedEntity Copy()
        {
            return new AssignedGroup(group);
        }

        public override AssignedEntityType Type
        {
            get { return AssignedEntityType.Group; }
        }

        public override EntityID ID
        {
            get { return group.id; }
        }

        public override String DisplayName
        {
            get { return group.group_name; }
        }

        public AssignedGroup(GroupInfo g)
        {
            group = g;
        }
    }
}

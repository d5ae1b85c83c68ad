/*
 * Links a permission record to a target entity within a context entity, at user or role level, and
 * can duplicate itself. Clone copies the type and id fields directly but passes the Permission to
 * Permission.Clone, which builds a fresh copy only for explicit permissions.
 */
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public class EntityPermission : BaseEFEntity, IImportTarget
    {
        /// <summary>
        /// Both ids start as empty EntityID objects, so they are not null on a new instance; id
        /// itself stays null and id_id reads 0.
        /// </summary>
        public EntityPermission()
        {
            target_id = new EntityID();
            entity_id = new EntityID();
        }

        [DataMember]
        public EntityID id { get; set; }

        public long id_id
        {
            get { return id == null ? 0 : id.ID; }
            set
            {
                // Setting a component rebuilds id from a default EntityID when id is null, keeping
                // the components not being set.
                EntityID e = id ?? new EntityID();
                id = new EntityID(value, e.ServerID, e.ServerGUID);
            }
        }

        public int id_serverid
        {
            get { return id == null ? 0 : id.ServerID; }
            set
            {
                EntityID e = id ?? new EntityID();
                id = new EntityID(e.ID, value, e.ServerGUID);
            }
        }

        [DataMember]
        public EntityID target_id { get; set; }

        [DataMember]
        public EntityType target_type { get; set; }

        [DataMember]
        public EntityID entity_id { get; set; }                         // context for permission, e.g. project id

        [DataMember]
        public RoleAccessEntity entity_type { get; set; }               // user or role level

        [DataMember]
        public Permission Permission { get; set; }  // in the compact form (class Permission) permissions cannot be none ans will be ignored if stored

        [DataMember]
        public PermissionType permission_type { get; set; }

        public EntityPermission Clone()
        {
            // The clone gets no id, so its id_id reads 0. Permission must be non-null or this
            // throws. For non-explicit types the clone and the source share the same Permission
            // object, so editing one edits the other.
            EntityPermission result = new EntityPermission()
            {
                entity_type = this.entity_type,
                entity_id   = this.entity_id,
                target_type = this.target_type,
                target_id   = this.target_id,
                permission_type = this.permission_type,
                Permission  = this.Permission.Clone(this.permission_type == PermissionType.Explicit)
            };
            return result;
        }
    }
}

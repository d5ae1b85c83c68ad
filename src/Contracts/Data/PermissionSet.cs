/*
 * Names a reusable Permission so it can be stored and referenced as an entity of type
 * PermissionSet. The id_id and id_serverid accessors read 0 while id is null, and on set they
 * rebuild id one component at a time from a default EntityID.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public class PermissionSet : BaseEFEntity, IImportTarget, ISynergyEntity
    {
        [DataMember]
        public EntityID id { get; set; }

        public long id_id
        {
            get { return id == null ? 0 : id.ID; }
            set
            {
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
        public string Name { get; set; } // name of permission sets must be unique

        [DataMember]
        public Permission Permission { get; set; } // permission contains a list of permission_set id which the contained permission_sets

        /// <summary>
        /// Type is fixed to PermissionSet and, having no DataMember attribute, is not serialized.
        /// </summary>
        public EntityType Type { get { return EntityType.PermissionSet; } }
    };
}

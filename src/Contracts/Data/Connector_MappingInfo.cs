/*
 * Records that a connector source field maps to an attribute, keyed by its own id. The attribute
 * reference is stored as three flat members: a nullable id, a nullable server id and a server
 * GUID. The attributeid property assembles an EntityID from these members on read and splits one
 * across them on write.
 */
using System;
using System.Runtime.Serialization;
using System.Reflection;

namespace Contracts.Data
{
    [Serializable]
    [DataContract]
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ConnectorMappingInfo : BaseEFEntity, IImportTarget
    {
		public ConnectorMappingInfo() { }
		public ConnectorMappingInfo(string source_field, EntityID attribute_id)
		{
			this.source_field = source_field;
			this.attributeid = attribute_id;
		}

		[DataMember]
		public EntityID id {get;set;}
		public long id_id
		{
			get { return (id != null) ? id.ID : 0; }
			set { var _id = id ?? new EntityID(); id = new EntityID(value, _id.ServerID, _id.ServerGUID); }
		}
		public int id_serverid
		{
			get { return (id != null) ? id.ServerID : 0; }
			set { var _id = id ?? new EntityID(); id = new EntityID(_id.ID, value, _id.ServerGUID); }
		}

		[DataMember]
        public string source_field { get; set; }
		
		[DataMember]
		public EntityID attributeid
		{
            get 
            {
                // If either nullable part is missing, the getter returns a new default EntityID
                // instead of null. A fresh instance is built on every read, so changing the
                // returned object does not change the stored parts.
                if (!attributeid_id.HasValue || !attributeid_serverid.HasValue)
                    return new EntityID();
                return new EntityID(attributeid_id.Value, attributeid_serverid.Value, attributeid_serverguid);

            }
            set
            {
                // Assigning null clears both nullable parts and sets the GUID to Guid.Empty, after
                // which the getter yields a default EntityID.
                if (value != null)
                {
                    attributeid_id = value.ID;
                    attributeid_serverid = value.ServerID;
                    attributeid_serverguid = value.ServerGUID;
                }
                else
                {
                    attributeid_id = null;
                    attributeid_serverid = null;
                    attributeid_serverguid = Guid.Empty;
                }
            }
        }

        public long? attributeid_id { get; set; }
        public int? attributeid_serverid { get; set; }
        public Guid attributeid_serverguid { get; set; }
				
    }
}

/*
 * Holds one named configuration value of a connector, with its type and description, and exposes
 * its composite EntityID as two flat numeric properties.
 */
using System;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [Serializable]
    [DataContract]
    [System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
    public class ConnectorConfigInfo : BaseEFEntity, IImportTarget
    {
        #region BaseEFEntity That We Need To Override
        [DataMember] public EntityID id { get; set; }
        /// <summary>
        /// The getter returns 0 when id is null. The setter builds a new EntityID with the new ID
        /// and keeps ServerID and ServerGUID, starting from a default EntityID when id is null.
        /// </summary>
        public long id_id
        {
            get { return id != null ? id.ID : 0; }
            set
            {
                var myid = id ?? new EntityID();
                id = new EntityID(value, myid.ServerID, myid.ServerGUID);
            }
        }
        public int id_serverid
        {
            get { return id != null ? id.ServerID : 0; }
            set
            {
                var myid = id ?? new EntityID();
                id = new EntityID(myid.ID, value, myid.ServerGUID);
            }
        }
        #endregion

        [DataMember]
        public string name { get; set; }

        [DataMember]
        public string value { get; set; }
        [DataMember]
        public ConnectorConfigInfoType type { get; set; }

        [DataMember]
        public string description { get; set; }
    }
}

/*
 * Configures a watched folder: its name, the folder_to_watch path, a folder id, a file server id,
 * a mode, an extensions string, and the default description and custom attributes. The id_id and
 * id_serverid accessors read 0 while id is null, and on set they rebuild id one component at a
 * time from a default EntityID.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public class WatchFolder : BaseEFEntity, IImportTarget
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
        public string name { get; set; }

        [DataMember]
        public EntityID folder_id { get; set; }

        [DataMember]
        public string folder_to_watch { get; set; }

        [DataMember]
        public EntityID created_by_id { get; set; }

        [DataMember]
        public DateTime created_date { get; set; }

        [DataMember]
        public List<AttributeInfo> custom_attributes { get; set; }

        [DataMember]
        public string extensions { get; set; }

        [DataMember]
        public string default_description { get; set; }

        [DataMember]
        public WatchFolderMode watch_folder_mode { get; set; }

        [DataMember]
        public long file_server_id { get; set; }

        /// <summary>
        /// New instances get empty ids for folder_id and created_by_id and an empty attribute list;
        /// created_date is not set and stays at DateTime.MinValue, and id stays null.
        /// </summary>
        public WatchFolder()
        {
            folder_id = new EntityID();
            created_by_id = new EntityID();
            custom_attributes = new List<AttributeInfo>();
        }
    }
}

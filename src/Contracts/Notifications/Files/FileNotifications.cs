/*
 * Serializable notifications about file changes. Each constructor passes the File entity type and
 * an id to the base constructor. Constructors fill nothing else, so callers must assign the data
 * member fields, which otherwise serialize as null.
 */
using Contracts.Data;

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
    
namespace Contracts.Notifications.Files
{
    [DataContract]
    public class FileUpdatedNotification : NotificationData
    {
        [DataMember]
        public Data.FileInfo info;

        public FileUpdatedNotification(Guid event_guid)
            : base(EntityType.File, event_guid)
        {

        }
    }

    [DataContract]
    public class FilesMovedNotification : NotificationData
    {
        [DataMember]
        public List<Data.FileInfo> file_info;

        /// <summary>
        /// Maps one EntityID to another. By its name, each value is a folder id from before the
        /// move.
        /// </summary>
        [DataMember]
        public Dictionary<EntityID, EntityID> old_folder_ids;

        public FilesMovedNotification(Guid event_guid)
            : base(EntityType.File, event_guid)
        {

        }
    }


    [DataContract]
    public class FileAddedNotification : NotificationData
    {
        [DataMember]
        public Data.FileInfo info;

        public FileAddedNotification(Guid event_guid)
            : base(EntityType.File, event_guid)
        {

        }
    }

    [DataContract]
    public class FileCheckOutChangedNotification : NotificationData
    {
        [DataMember]
        public EntityID file_id;

        [DataMember]
        public CheckOutInfo check_out_info;

        /// <summary>
        /// The parameter is named server_guid, but it goes to the base constructor in the same slot
        /// as the event id elsewhere.
        /// </summary>
        public FileCheckOutChangedNotification(Guid server_guid)
            : base(EntityType.File, server_guid)
        {

        }
    }
}

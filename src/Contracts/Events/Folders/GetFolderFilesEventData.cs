/*
 * Requests the files of one folder, optionally with their attributes. chunk_size defaults to 150.
 */
using System;
using System.Runtime.Serialization;

using Contracts.Data;

namespace Contracts.Events.Folders
{

    [DataContract]
    public class GetFolderFilesEventData : EventData
    {
        [DataMember]
        public EntityID folder_id;
        [DataMember]
        public bool get_attributes;
        [DataMember]
        public int chunk_size = 150;
        /// <summary>
        /// Defaults to DateTime.MinValue, which is earlier than any real timestamp.
        /// </summary>
        [DataMember]
        public DateTime changed_since = DateTime.MinValue;
    }

}

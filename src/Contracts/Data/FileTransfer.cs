/*
 * Data contracts for a file upload request, carrying client and server transfer identifiers, the
 * change, job, folder and file IDs, a version, the file type and name, and reference changes keyed
 * by string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public class UploadFileRequest
    {
        [DataMember]
        public long client_transfer_id;
        [DataMember]
        public Guid server_transfer_id;
        [DataMember]
        public EntityID file_change_id;
        [DataMember]
        public EntityID job_id;
        [DataMember]
        public EntityID folder_id;
        [DataMember]
        public EntityID file_id;
        [DataMember]
        public int version;
        [DataMember]
        public string file_type;
        [DataMember]
        public string file_name;
        [DataMember]
        public Dictionary<string, ReferenceChangeData> file_references;
    }

    [DataContract]
    public class ServerUploadFileRequest : UploadFileRequest
    {
        /// <summary>
        /// The server variant adds only a location string; every inherited member is serialized
        /// with it.
        /// </summary>
        [DataMember]
        public string file_location;
    }
}

/*
 * Describes file operations as serializable payloads. One covers a single operation on one file
 * with its version, hashes, references and timestamps; the other is a batch move made of per-file
 * entries under one operation kind.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Contracts.Data;

namespace Contracts.Events
{
    [DataContract]
    public class FileOperationEventData : EventData
    {
        [DataMember] public string file_name;
        [DataMember] public EntityID folder_id;
        [DataMember] public FileOperation file_operation;

        [DataMember] public EntityID file_id;
        [DataMember] public EntityID previous_file_id;
        [DataMember] public int version;
        [DataMember] public FileChangeData change_data;

        [DataMember] public Dictionary<string, ReferenceChangeData> file_references;
        [DataMember] public byte[] hash;
        [DataMember] public byte[] related_hash;
        [DataMember] public bool check_out_after;

        /// <summary>
        /// default(DateTime) equals DateTime.MinValue, so these two fields read as MinValue either
        /// way: built in code without a value, or deserialized without the member.
        /// </summary>
        [DataMember] public DateTime file_modified_utc = DateTime.MinValue;
        [DataMember] public DateTime file_created_utc = DateTime.MinValue;
    }

    [DataContract]
    public class MoveFileEventData : EventData
    {
        [DataMember] public List<FileOperationData> data;
        [DataMember] public FileOperation file_operation;
    }
    /// <summary>
    /// Used as the element type of MoveFileEventData.data and carries a subset of
    /// FileOperationEventData's fields.
    /// </summary>
    [DataContract]
    public class FileOperationData : EventData
    {
        [DataMember] public string file_name;
        [DataMember] public EntityID folder_id;

        [DataMember] public EntityID file_id;
        [DataMember] public FileChangeData change_data;
    }

}

namespace Contracts.Events.Files
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Contracts.Data;

    /// <summary>
    /// Base type of the items in files_data. Every subclass must be listed as a KnownType here, or
    /// the serializer rejects it.
    /// </summary>
    [DataContract]
    [KnownType(typeof(ChangeFileData))]
    [KnownType(typeof(ChangeFolderData))]
    [KnownType(typeof(DeleteFolderData))]
    [KnownType(typeof(EndChangeFolderData))]
    public class ChangeData
    {
        [DataMember]
        public long local_event_id;
    }

    [DataContract]
    public class DeleteFolderData : ChangeData
    {
        [DataMember]
        public EntityID folder_id;
    }

    /// <summary>
    /// Carries only local_event_id, so the type itself is the signal.
    /// </summary>
    [DataContract]
    public class EndChangeFolderData : ChangeData
    {
    }

    [DataContract]
    public class ChangeFolderData : ChangeData
    {
        [DataMember]
        public string folder_name;
        [DataMember]
        public EntityID parent_folder;
        [DataMember]
        public bool is_delete;
        /// <summary>
        /// Has no DataMember, so it is never sent. Any value stays in the process that set it.
        /// </summary>
        public EntityID created_folder_id; // not serialized
    }

    [DataContract]
    public class ChangeFileData : ChangeData
    {
        [DataMember]
        public EntityID file_id;
        [DataMember]
        public string file_name;
        [DataMember]
        public EntityID folder_id;
        // file_location should be used on client in case of download link file operation.
        // On server, file_location is used for all other operations depends on value of operation.
        // Possible values are NOP, UPLOAD, DOWNLOAD_LINK, EDIT, DELETE, RENAME_TO, RENAME_HOLDER_TO, CHECKOUT, UNDO_CHECKOUT, MOVE, COPY etc.
        // If operation = RENAME_TO, RENAME_HOLDER_TO, MOVE, COPY then file_location has absolute file location.
        // If operation = CHECKOUT, file_location is combination of folder path and file name.
        [DataMember]
        public FileOperation operation;
        [DataMember]
        public FileChangeData change_data;
        [DataMember]
        public string file_location;
        /// <summary>
        /// Not a DataMember, so it is not sent and arrives as null on the other side.
        /// </summary>
        public string destination_location; // used for EDIT renaming operation in smart client
        [DataMember]
        public EntityID previous_file_id;

        [DataMember]
        public Dictionary<string, ReferenceChangeData> file_references;

        [DataMember]
        public List<CADLayoutInfo> cad_layouts;

        /// <summary>
        /// Declared as an interface. The receiver gets a collection type chosen by the serializer,
        /// not the sender's concrete type.
        /// </summary>
        [DataMember]
        public IEnumerable<TaskUpdate> update_to_dos;

        [DataMember]
        public bool keep_check_out;

        /// <summary>
        /// Raw bytes, which go out as base64 text in XML.
        /// </summary>
        [DataMember]
        public byte[] hash;

        /// <summary>
        /// Hash of related files. Won't provided for packages as file doesn't conserve access to corresponding files. Will be provided in other cases.
        /// </summary>
        [DataMember]
        public byte[] related_hash;

        /// <summary>
        /// Defaults to the sender's construction time when unset. If the member is omitted,
        /// deserialization gives DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime file_creation_utc = DateTime.UtcNow;

        [DataMember]
        public DateTime file_modified_utc = DateTime.UtcNow;
    }

    [DataContract]
    public class ChangeFilesEventData : EventData
    {
        [DataMember]
        public List<ChangeData> files_data;
        [DataMember]
        public DataTransferMode mode;

        /// <summary>
        /// -1 only when constructed. If the member is omitted, deserialization yields 0, not -1.
        /// </summary>
        [DataMember]
        public long zipped_local_event_id = -1;
    }

    /// <summary>
    /// Adds no members, so only the type tells it apart from its base.
    /// </summary>
    [DataContract]
    public class ServerOnlyChangeFilesEventData : ChangeFilesEventData
    {
    }
}

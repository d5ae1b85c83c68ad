/*
 * Describes changes to an issued file set: files to add and remove as pairs of file id and int, a
 * new name and description, a description of the change, a structure, and a referenced-files flag.
 */
namespace Contracts.Events.IssuedFileRegistry
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class ModifyFileSetEventData : EventData
    {
        [DataMember]
        public EntityID file_set_id;

        /// <summary>
        /// Both tuple lists stay null until assigned.
        /// </summary>
        [DataMember]
        public List<Tuple<EntityID, int>> files_to_add;
        [DataMember]
        public List<Tuple<EntityID, int>> files_to_remove;
        [DataMember]
        public string name = "";
        [DataMember]
        public string description = "";
        [DataMember]
        public string modify_description = "";
        [DataMember]
        public IssueStructure structure;
        [DataMember]
        public bool add_all_referenced_files;
    }
}

/*
 * Carries what is needed to create a file: its name, a base document id, the target folder, change
 * data, and attribute values given either as resolved ids or as string replacements.
 */
namespace Contracts.Events.Files
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class CreateNewFileEventData : EventData
    {
        [DataMember]
        public string file_name = "";
        [DataMember]
        public EntityID base_doc_id;
        [DataMember]
        public EntityID folder_id;
        [DataMember]
        public FileChangeData change_data;
        [DataMember]
        public Dictionary<string, EntityID> resolved_attributes;
        [DataMember]
        public Dictionary<string, string> replacements;
        /// <summary>
        /// The two flags control how replacements and resolved attributes are stored, and both are
        /// false unless set.
        /// </summary>
        [DataMember]
        public bool create_replacements_as_file_attributes;
        [DataMember]
        public bool create_resolved_as_plain_text;
    }
}

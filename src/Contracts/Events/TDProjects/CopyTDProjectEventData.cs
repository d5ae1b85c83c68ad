/*
 * Copies a TD project to target_id, and target_is_project says whether that target is a project.
 * It carries attributes for the copy, the source version to copy from, a flag to create the copy
 * from a template and a new name.
 */
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Contracts.Data;
using Contracts.Events.Projects;

namespace Contracts.Events.TDProjects
{
    [DataContract]
    public class CopyTDProjectEventData : EventData
    {
        [DataMember]
        public EntityID td_project_id;
        [DataMember]
        public EntityID target_id;
        [DataMember]
        public bool target_is_project;
        [DataMember]
        public List<AttributeInfo> attribs;
        /// <summary>
        /// Has no initializer, so it is 0 unless set.
        /// </summary>
        [DataMember]
        public int source_project_version;
        [DataMember]
        public bool create_new_from_template;
        /// <summary>
        /// Empty string unless the sender supplies a name.
        /// </summary>
        [DataMember]
        public string new_name = "";
    }
}

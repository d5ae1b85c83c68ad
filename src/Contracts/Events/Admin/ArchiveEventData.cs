/*
 * Carries an archive request: the package name, time and location, the project ids to include, and
 * two flags that both default to true.
 */
namespace Contracts.Events.Admin
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class ArchiveEventData : EventData
    {
        [DataMember]
        public string archival_package_name = "";
        [DataMember]
        public DateTime archival_time;
        [DataMember]
        public string archival_location = "";
        [DataMember]
        public bool archive_to_server = true;
        [DataMember]
        public bool keep_last_version = true;
        /// <summary>
        /// Unlike the string fields, this list has no initializer and stays null until the sender
        /// assigns one.
        /// </summary>
        [DataMember]
        public List<EntityID> project_ids;
    }
}

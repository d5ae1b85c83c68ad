/*
 * Asks for one file of a TD project, naming by ID both the file and the project that holds it.
 */
using System.Collections.Concurrent;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Contracts.Data;
using Contracts.Events.Projects;

namespace Contracts.Events.TDProjects
{
    [DataContract]
    public class DownloadTDProjectFileEventData : EventData
    {
        [DataMember]
        public EntityID file_id;

        [DataMember]
        public EntityID td_project_id;
    }
}

/*
 * Names by ID the one TD project to delete; nothing else travels with the request.
 */
using System.Collections.Concurrent;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Contracts.Data;
using Contracts.Events.Projects;

namespace Contracts.Events.TDProjects
{
    [DataContract]
    public class DeleteTDProjectEventData : EventData
    {
        [DataMember]
        public EntityID td_project_id;
    }
}

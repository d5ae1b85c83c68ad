/*
 * Asks for a preview of one TD project at a given version. version is -1 unless the sender sets
 * one.
 */
using System.Collections.Concurrent;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Contracts.Data;
using Contracts.Events.Projects;

namespace Contracts.Events.TDProjects
{
    [DataContract]
    public class GetTDProjectPreviewEventData : EventData
    {
        [DataMember]
        public EntityID td_project_id;

        [DataMember]
        public int version = -1;
    }
}

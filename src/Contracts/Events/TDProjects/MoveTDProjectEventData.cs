/*
 * Moves one TD project to target_id, with target_is_project saying whether that target is a
 * project.
 */
using System.Collections.Concurrent;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Contracts.Data;
using Contracts.Events.Projects;

namespace Contracts.Events.TDProjects
{
    [DataContract]
    public class MoveTDProjectEventData : EventData
    {
        [DataMember]
        public EntityID td_project_id;

        [DataMember]
        public EntityID target_id;

        [DataMember]
        public bool target_is_project;
    }
}

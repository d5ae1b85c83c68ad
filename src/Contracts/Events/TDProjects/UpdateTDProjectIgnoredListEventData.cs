/*
 * Carries the ignored-list contents as two sets of strings, extensions and directories. Being
 * HashSets, each holds a value once.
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
    public class UpdateTDProjectIgnoredListEventData : EventData
    {
        [DataMember]
        public HashSet<string> extensions;
        [DataMember]
        public HashSet<string> directories;
    }
}

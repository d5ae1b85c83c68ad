/*
 * Asks for details of several shared elements at once by share ID. use_optimised is a flag passed
 * along to the handler.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Contracts.Data;
using Contracts.Events.Files;

namespace Contracts.Events.TDProjects
{
    [DataContract]
    public class GetSharingElementInfoEventData : EventData
    {
        [DataMember]
        public List<EntityID> share_ids;

        [DataMember]
        public bool use_optimised;
    }
}

/*
 * Declares the empty serializable base for every event payload, plus a payload that batches
 * several of them in one list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Events
{
    [DataContract]
    public class EventData
    {
    }

    [DataContract]
    public class EventDataList : EventData
    {
        [DataMember] public List<EventData> events = new List<EventData>();
    }
}

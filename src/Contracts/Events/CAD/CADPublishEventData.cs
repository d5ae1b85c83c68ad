/*
 * Carries a list of CAD publish entries that starts empty, so callers can add to it directly.
 */
namespace Contracts.Events.CAD
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class CADPublishEventData : EventData
    {
        [DataMember]
        public List<CADPublishData> publish_files = new List<CADPublishData>();
    }
}

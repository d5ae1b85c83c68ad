/*
 * Carries a list of file ids for a cancel-check-out event.
 */
namespace Contracts.Events.Files
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Contracts.Data;

    public class CancelFileCheckOutEventData : EventData
    {
        [DataMember]
        public List<EntityID> file_ids;
    }
}

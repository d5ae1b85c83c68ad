/*
 * Carries the list of file ids to purge, which stays null until assigned.
 */
namespace Contracts.Events.Files
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Contracts.Data;

    [DataContract]
    public class PurgeFilesEventData : EventData
    {
        [DataMember]
        public List<EntityID> file_ids;
    }
}

/*
 * Carries a publishing id and the list of notifications to set for it.
 */
namespace Contracts.Events.Files
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Contracts.Data;

    public class SetPublishingNotificationsEventData : EventData
    {
        [DataMember]
        public long publishing_id;
        [DataMember]
        public List<PublishedFileNotification> notifications;
    }
}

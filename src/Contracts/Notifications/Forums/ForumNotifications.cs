/*
 * Serializable forum notifications, each tagged with the Forum entity type plus an event id
 * through the base constructor. Each class adds a single data member describing what changed.
 * Because the constructors take only the id, the caller must assign that member before the
 * notification is sent, or it serializes as null.
 */
using Contracts.Data;
using System;
using System.Runtime.Serialization;

namespace Contracts.Notifications.Forums
{
    [DataContract]
    public class ForumTopicPostNotification : NotificationData
    {
        [DataMember]
        public EntityID post_id;

        public ForumTopicPostNotification(Guid server_event_guid)
            : base(EntityType.Forum, server_event_guid)
        {
            
        }
    }

    [DataContract]
    public class ForumTopicAddedNotification : NotificationData
    {
        [DataMember]
        public ForumTopic topic;

        public ForumTopicAddedNotification(Guid server_event_guid)
            : base(EntityType.Forum, server_event_guid)
        {
            
        }
    }

    [DataContract]
    public class ForumUpdatedNotification : NotificationData
    {
        [DataMember]
        public ForumInfo forum;

        public ForumUpdatedNotification(Guid event_guid)
            : base(EntityType.Forum, event_guid)
        {

        }
    }

    [DataContract]
    public class ForumCategoryNotification : NotificationData
    {
        [DataMember]
        public ForumCategory category;

        public ForumCategoryNotification(Guid server_event_guid)
            : base(EntityType.Forum, server_event_guid)
        {

        }
    }

    [DataContract]
    public class ForumDeletedNotification : NotificationData
    {
        /// <summary>
        /// A deletion carries only the id, unlike creation and update, which carry a full
        /// ForumInfo.
        /// </summary>
        [DataMember]
        public EntityID forum_id;

        public ForumDeletedNotification(Guid event_guid)
            : base(EntityType.Forum, event_guid)
        {

        }
    }

    [DataContract]
    public class ForumCreatedNotification : NotificationData
    {
        /// <summary>
        /// This has the same shape as ForumUpdatedNotification, so receivers can tell creation from
        /// update only by the class type.
        /// </summary>
        [DataMember]
        public ForumInfo forum;

        public ForumCreatedNotification(Guid event_guid)
            : base(EntityType.Forum, event_guid)
        {

        }
    }
}

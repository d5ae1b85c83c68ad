/*
 * Defines serializable payloads for forum actions: deleting forums; creating or editing forums,
 * categories, topics and posts; deleting a single forum item; notifying contacts about a topic;
 * and searching forums within a limit. Forums, categories, topics and posts are linked by the id
 * fields each payload carries, and permission changes are keyed by role access entity.
 */
using System.Collections.Generic;

using System.Runtime.Serialization;

using Contracts.Data;

namespace Contracts.Events.Forums
{
    [DataContract]
    public class DeleteForumEventData : EventData
    {
        /// <summary>
        /// Because this is a set, a forum id added twice is carried once, by EntityID equality.
        /// </summary>
        [DataMember] public HashSet<EntityID> forum_ids = new HashSet<EntityID>();
    }

    [DataContract]
    public class ForumEventData : EventData
    {
        [DataMember] public EntityID id;
        [DataMember] public EntityID project_id;
        [DataMember] public string name;

        /// <summary>
        /// Unlike the category payload below, this dictionary has no initialiser, so it is null
        /// unless a caller assigns it.
        /// </summary>
        [DataMember] public Dictionary<RoleAccessEntity, PermissionsChange> permission_changes;
    }

    [DataContract]
    public class TopicNotificationEventData : EventData
    {
        [DataMember] public EntityID topic_id;
        [DataMember] public List<EntityID> notify_contact_ids;
        [DataMember] public string description;
    }

    [DataContract]
    public class ForumCategoryEventData : EventData
    {
        [DataMember] public EntityID forum_id;
        [DataMember] public EntityID category_id;
        [DataMember] public string name = "";
        [DataMember] public string description = "";
        [DataMember] public int order;
        [DataMember] public Dictionary<RoleAccessEntity, PermissionsChange> permission_changes = new Dictionary<RoleAccessEntity,PermissionsChange>();
    }

    [DataContract]
    public class ForumTopicEventData : EventData
    {
        [DataMember] public EntityID category_id;
        [DataMember] public EntityID topic_id;
        [DataMember] public string topic_name = "";
        [DataMember] public string topic_post = "";
        /// <summary>
        /// A topic, like a post in ForumPostEventData, defaults to RTF format when the payload is
        /// built in code.
        /// </summary>
        [DataMember] public PostFormat format = PostFormat.Format_RTF;
    }

    [DataContract]
    public class DeleteForumItemEventData : EventData
    {
        [DataMember] public EntityID id;
        /// <summary>
        /// Defaults to ForumPost, so a caller deleting any other kind of forum item must set it
        /// explicitly.
        /// </summary>
        [DataMember] public EntityType item_type = EntityType.ForumPost;
    }

    [DataContract]
    public class ForumPostEventData : EventData
    {
        [DataMember] public EntityID topic_id;
        [DataMember] public EntityID post_id;
        [DataMember] public string topic_post = "";
        [DataMember] public PostFormat format = PostFormat.Format_RTF;
    }

    [DataContract]
    public class SearchForumEventData : EventData
    {
        [DataMember] public EntityID limit_id;
        [DataMember] public ForumSearchLimit limit;
        [DataMember] public string search_text = "";
    }
}

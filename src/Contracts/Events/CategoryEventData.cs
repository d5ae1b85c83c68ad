/*
 * Carries one category change as a serializable event payload: the category id, name, description
 * and parent id, plus the user and group permission entries that changed and the user and group
 * ids whose access was removed.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using Contracts.Data;

namespace Contracts.Events
{
    [DataContract]
    public class CategoryEventData : EventData
    {
        [DataMember] public EntityID cat_id;
        [DataMember] public string name = "";
        [DataMember] public string description = "";
        [DataMember] public List<EntityPermission> changed_user_access;
        [DataMember] public List<EntityPermission> changed_group_access;
        [DataMember] public EntityID parent_cat_id;
        [DataMember] public HashSet<EntityID> deleted_group_access;
        [DataMember] public HashSet<EntityID> deleted_user_access;
    }
}

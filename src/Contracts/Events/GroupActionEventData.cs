/*
 * Batches group changes into one payload: member lists keyed by group id, group records to update,
 * and group ids to delete.
 */
using System.Collections.Generic;

using Contracts.Data;
using System.Runtime.Serialization;

namespace Contracts.Events
{
    [DataContract]
    public class UpdateGroupsEventData : EventData
    {
        [DataMember] public Dictionary<EntityID, List<EntityID>> members_to_update = new Dictionary<EntityID, List<EntityID>>();
        [DataMember] public List<GroupInfo> groups_to_update;
        [DataMember] public List<EntityID> groups_to_delete;
    }
}

/*
 * Defines payloads for role administration: purging a role with an optional replacement role for
 * task assignment, saving one role definition, saving permissions for system roles along with
 * deleted role ids, and setting a project's team roles.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Contracts.Data;

namespace Contracts.Events.Team
{
    [DataContract]
    public class PurgeRoleEventData : EventData
    {
        [DataMember] public EntityID role_id;
        [DataMember] public bool set_new_task_assigned_roles;
        [DataMember] public EntityID new_task_assigned_role_id;
    }

    [DataContract]
    public class SaveRoleEventData : EventData
    {
        [DataMember] public RoleDefinition role;
    }

    [DataContract]
    public class SaveSystemRolesEventData : EventData
    {
        /// <summary>
        /// Each role id maps to an integer and a permission list, packed together in one Tuple.
        /// </summary>
        [DataMember] public Dictionary<EntityID, Tuple<int,List<EntityPermission>>> role_permissions;
        [DataMember] public HashSet<EntityID> deleted_role_ids;
    }


    [DataContract]
    public class SetProjectTeamEventData : EventData
    {
        [DataMember] public EntityID project_id;
        [DataMember] public List<RoleContact> roles;
    }
}

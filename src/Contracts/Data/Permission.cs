/*
 * Stores one set of access rights as byte flags, one per right: 1 means allowed, 2 means denied
 * and 0 means neither. The static converters translate these bytes to and from a pair of
 * RoleAccessType bit masks, one for allowed rights and one for denied rights. Clone(true) uses
 * that round trip to build a fresh copy, while Copy transfers the raw bytes onto an existing
 * object. AccessDeniedStatus pairs two such masks for transport.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Contracts.Data
{
    [DataContract]
    public class Permission : BaseEFEntity, IImportTarget
    {
        [DataMember]
        public EntityID id { get; set; }

        /// <summary>
        /// Setting id_id or id_serverid replaces id with a new EntityID that keeps the other
        /// components, starting from a default EntityID when id is null; both getters read 0 while
        /// id is null.
        /// </summary>
        public long id_id
        {
            get { return id == null ? 0 : id.ID; }
            set
            {
                EntityID e = id ?? new EntityID();
                id = new EntityID(value, e.ServerID, e.ServerGUID);
            }
        }

        public int id_serverid
        {
            get { return id == null ? 0 : id.ServerID; }
            set
            {
                EntityID e = id ?? new EntityID();
                id = new EntityID(e.ID, value, e.ServerGUID);
            }
        }

        /// <summary>
        /// The converters read each can_ byte as 1 for allowed and 2 for denied; 0 and any other
        /// value count as neither, so those values drop out when converted to masks and come back
        /// as 0.
        /// </summary>
        [DataMember]
        public byte can_list { get; set; }
        [DataMember]
        public byte can_read { get; set; }
        [DataMember]
        public byte can_write { get; set; }
        [DataMember]
        public byte can_report { get; set; }
        [DataMember]
        public byte can_create_files { get; set; }
        [DataMember]
        public byte can_create_folders { get; set; }
        [DataMember]
        public byte can_create_projects { get; set; }
        [DataMember]
        public byte can_leave_notes { get; set; }
        [DataMember]
        public byte can_update_attributes { get; set; }
        [DataMember]
        public byte can_admin { get; set; }
        [DataMember]
        public byte can_create_td_projects { get; set; }
        [DataMember]
        public byte can_publish { get; set; }
        [DataMember]
        public byte can_create_tasks { get; set; }
        [DataMember]
        public byte can_assign_tasks { get; set; }
        [DataMember]
        public byte can_edit_tasks { get; set; }
        [DataMember]
        public byte can_delete_tasks { get; set; }
        [DataMember]
        public byte can_view_td_projects { get; set; }
        [DataMember]
        public byte can_share_td_projects { get; set; }
        [DataMember]
        public byte can_open_td_projects { get; set; }
        [DataMember]
        public byte can_manage_timesheets { get; set; }
        [DataMember]
        public byte can_create_web_drops { get; set; }
        [DataMember]
        public byte can_create_issue_set { get; set; }
        [DataMember]
        public byte can_modify_issue_set { get; set; }
        [DataMember]
        public byte can_issue_issue_set { get; set; }
        [DataMember]
        public byte can_read_forums { get; set; }
        [DataMember]
        public byte can_write_forums { get; set; }
        [DataMember]
        public byte can_moderate_forums { get; set; }

        /// <summary>
        /// These collections are not data members, so they are not part of the serialized contract;
        /// the constructor gives every new instance an empty list for each.
        /// </summary>
        public ICollection<EntityPermission> permissions { get; private set; }
        public ICollection<PermissionSet> permission_sets { get; private set; }

        public Permission()
        {
            permissions = new List<EntityPermission>();
            permission_sets = new List<PermissionSet>();
        }

        /// <summary>
        /// Writes all 27 flag bytes onto destination_obj exactly as stored, including values other
        /// than 0, 1 or 2. The destination's id and its two collections are left untouched, and
        /// destination_obj must be non-null.
        /// </summary>
        public void Copy (Permission destination_obj) {
            destination_obj.can_list = this.can_list;
            destination_obj.can_read = this.can_read;
            destination_obj.can_write = this.can_write;
            destination_obj.can_report = this.can_report;
            destination_obj.can_create_files = this.can_create_files;
            destination_obj.can_create_folders = this.can_create_folders;
            destination_obj.can_create_projects = this.can_create_projects;
            destination_obj.can_leave_notes = this.can_leave_notes;
            destination_obj.can_update_attributes = this.can_update_attributes;
            destination_obj.can_admin = this.can_admin;
            destination_obj.can_create_td_projects = this.can_create_td_projects;
            destination_obj.can_publish = this.can_publish;
            destination_obj.can_create_tasks = this.can_create_tasks;
            destination_obj.can_assign_tasks = this.can_assign_tasks;
            destination_obj.can_edit_tasks = this.can_edit_tasks;
            destination_obj.can_delete_tasks = this.can_delete_tasks;
            destination_obj.can_view_td_projects = this.can_view_td_projects;
            destination_obj.can_share_td_projects = this.can_share_td_projects;
            destination_obj.can_open_td_projects = this.can_open_td_projects;
            destination_obj.can_manage_timesheets = this.can_manage_timesheets;
            destination_obj.can_create_web_drops = this.can_create_web_drops;
            destination_obj.can_create_issue_set = this.can_create_issue_set;
            destination_obj.can_issue_issue_set = this.can_issue_issue_set;
            destination_obj.can_modify_issue_set = this.can_modify_issue_set;
            destination_obj.can_read_forums = this.can_read_forums;
            destination_obj.can_write_forums = this.can_write_forums;
            destination_obj.can_moderate_forums = this.can_moderate_forums;
        }
        /**
         * Old style role access was a combination of two arrays that contained
         * permission access bits.
         * This function will transform a permission definition into the appropriate
         * combination of allowed/denied.
         */
        public static void PermissionToRoleAccess(Permission p, ref RoleAccessType allowed, ref RoleAccessType denied)
        {
            // Now per access
            GetRoleAccess(p.can_list, (RoleAccessType.List), ref allowed, ref denied);
            // Each call ORs into the caller's masks without clearing them, so bits already set in
            // allowed or denied on entry are kept; pass RoleAccessType.None for both to get masks
            // that reflect p alone.
            GetRoleAccess(p.can_read, (RoleAccessType.Read), ref allowed, ref denied);
            GetRoleAccess(p.can_write, (RoleAccessType.Write), ref allowed, ref denied);
            GetRoleAccess(p.can_report, (RoleAccessType.Report), ref allowed, ref denied);
            GetRoleAccess(p.can_create_files, (RoleAccessType.CreateFiles), ref allowed, ref denied);
            GetRoleAccess(p.can_create_folders, (RoleAccessType.CreateFolders), ref allowed, ref denied);
            GetRoleAccess(p.can_create_projects, (RoleAccessType.CreateProjects), ref allowed, ref denied);
            GetRoleAccess(p.can_leave_notes, (RoleAccessType.CanLeaveNotes), ref allowed, ref denied);
            GetRoleAccess(p.can_update_attributes, (RoleAccessType.CanUpdateAttributes), ref allowed, ref denied);
            GetRoleAccess(p.can_admin, (RoleAccessType.Admin), ref allowed, ref denied);
            GetRoleAccess(p.can_create_td_projects, (RoleAccessType.CreateTDProjects), ref allowed, ref denied);
            GetRoleAccess(p.can_publish, (RoleAccessType.CanPublish), ref allowed, ref denied);
            GetRoleAccess(p.can_create_tasks, (RoleAccessType.CreateTasks), ref allowed, ref denied);
            GetRoleAccess(p.can_assign_tasks, (RoleAccessType.AssignTasks), ref allowed, ref denied);
            GetRoleAccess(p.can_edit_tasks, (RoleAccessType.EditTasks), ref allowed, ref denied);
            GetRoleAccess(p.can_delete_tasks, (RoleAccessType.DeleteTasks), ref allowed, ref denied);
            GetRoleAccess(p.can_view_td_projects, (RoleAccessType.ViewTDProjects), ref allowed, ref denied);
            GetRoleAccess(p.can_share_td_projects, (RoleAccessType.ShareTDProjects), ref allowed, ref denied);
            GetRoleAccess(p.can_open_td_projects, (RoleAccessType.OpenTDProjects), ref allowed, ref denied);
            GetRoleAccess(p.can_manage_timesheets, (RoleAccessType.TimesheetManager), ref allowed, ref denied);
            GetRoleAccess(p.can_create_web_drops, (RoleAccessType.CanCreateWebDrop), ref allowed, ref denied);
            GetRoleAccess(p.can_create_issue_set, (RoleAccessType.CanCreateIssueSet), ref allowed, ref denied);
            GetRoleAccess(p.can_issue_issue_set, (RoleAccessType.CanIssueIssueSet), ref allowed, ref denied);
            GetRoleAccess(p.can_modify_issue_set, (RoleAccessType.CanModifyIssueSet), ref allowed, ref denied);
            GetRoleAccess(p.can_read_forums, (RoleAccessType.CanReadForum), ref allowed, ref denied);
            GetRoleAccess(p.can_write_forums, (RoleAccessType.CanWriteForum), ref allowed, ref denied);
            GetRoleAccess(p.can_moderate_forums, (RoleAccessType.CanModerateForum), ref allowed, ref denied);

        }

        /**
         * Old style role access was a combination of two separate arrays that described
         * specific access permissions. Later versions of Synergy use a single record,
         * the code in certain places might still use the old style access arrays.
         * This function is used to convert the old array format into a permission.
         */        
        public static void RoleAccessToPermission (RoleAccessType allowed, RoleAccessType denied, Permission p)
        {
            // Every one of the 27 fields is overwritten, so none of p's previous flag values
            // survive, and a right found in neither mask becomes 0. Example: allowed = Read |
            // Write and denied = Write gives can_read 1, can_write 2 and can_list 0.
            p.can_list = GetPermissionField(RoleAccessType.List, allowed, denied);
            p.can_read = GetPermissionField(RoleAccessType.Read, allowed, denied);
            p.can_write = GetPermissionField(RoleAccessType.Write, allowed, denied);
            p.can_report = GetPermissionField(RoleAccessType.Report, allowed, denied);
            p.can_create_files = GetPermissionField(RoleAccessType.CreateFiles, allowed, denied);
            p.can_create_folders = GetPermissionField(RoleAccessType.CreateFolders, allowed, denied);
            p.can_create_projects = GetPermissionField(RoleAccessType.CreateProjects, allowed, denied);
            p.can_leave_notes = GetPermissionField(RoleAccessType.CanLeaveNotes, allowed, denied);
            p.can_update_attributes = GetPermissionField(RoleAccessType.CanUpdateAttributes, allowed, denied);
            p.can_admin = GetPermissionField(RoleAccessType.Admin, allowed, denied);
            p.can_create_td_projects = GetPermissionField(RoleAccessType.CreateTDProjects, allowed, denied);
            p.can_publish = GetPermissionField(RoleAccessType.CanPublish, allowed, denied);
            p.can_create_tasks = GetPermissionField(RoleAccessType.CreateTasks, allowed, denied);
            p.can_assign_tasks = GetPermissionField(RoleAccessType.AssignTasks, allowed, denied);
            p.can_edit_tasks = GetPermissionField(RoleAccessType.EditTasks, allowed, denied);
            p.can_delete_tasks = GetPermissionField(RoleAccessType.DeleteTasks, allowed, denied);
            p.can_view_td_projects = GetPermissionField(RoleAccessType.ViewTDProjects, allowed, denied);
            p.can_share_td_projects = GetPermissionField(RoleAccessType.ShareTDProjects, allowed, denied);
            p.can_open_td_projects = GetPermissionField(RoleAccessType.OpenTDProjects, allowed, denied);
            p.can_manage_timesheets = GetPermissionField(RoleAccessType.TimesheetManager, allowed, denied);
            p.can_create_web_drops = GetPermissionField(RoleAccessType.CanCreateWebDrop, allowed, denied);
            p.can_create_issue_set = GetPermissionField(RoleAccessType.CanCreateIssueSet, allowed, denied);
            p.can_modify_issue_set = GetPermissionField(RoleAccessType.CanModifyIssueSet, allowed, denied);
            p.can_issue_issue_set = GetPermissionField(RoleAccessType.CanIssueIssueSet, allowed, denied);
            p.can_read_forums = GetPermissionField(RoleAccessType.CanReadForum, allowed, denied);
            p.can_write_forums = GetPermissionField(RoleAccessType.CanWriteForum, allowed, denied);
            p.can_moderate_forums = GetPermissionField(RoleAccessType.CanModerateForum, allowed, denied);
        }

        internal static void GetRoleAccess(byte val, RoleAccessType type, ref RoleAccessType allowed, ref RoleAccessType denied)
        {
            // A byte of 1 sets type in allowed and 2 sets it in denied; any other value leaves
            // both masks as they were.
            if (val == 1)
                allowed |= type;
            else if (val == 2)
                denied |= type;
        }

        private static byte GetPermissionField(RoleAccessType permission, RoleAccessType allowed, RoleAccessType denied)
        {
            // Denied is checked first, so a right whose bits appear in both masks comes back as 2.
            // Each test requires every bit of permission to be present, not just one of them.
            if ((denied & permission) == permission)
            {
                return 2;
            }
            else if ((allowed & permission) == permission)
            {
                return 1;
            }
            return 0;
        }

        public Permission Clone(bool new_id)
        {
            // The flags go through PermissionToRoleAccess and back through RoleAccessToPermission
            // into a new object. That object therefore has a null id and empty collections, and
            // each flag is reduced to 0, 1 or 2; a can_read of 1 stays 1, while a can_read of 5
            // becomes 0.
            if (new_id)
            {
                Permission p = new Permission();
                RoleAccessType allowed = RoleAccessType.None;
                RoleAccessType denied = RoleAccessType.None;
                Permission.PermissionToRoleAccess(this, ref allowed, ref denied);
                Permission.RoleAccessToPermission(allowed, denied, p);
                return p;
            }
            // With new_id false no copy is made: the caller receives this same instance, so
            // changes through either reference affect both.
            return this;
        }
    }

    /// <summary>
    /// Pairs an access mask with a denied mask as a serializable result; this class only carries
    /// the two values and does not set or check them.
    /// </summary>
    [DataContract]
    public class AccessDeniedStatus
    {
        [DataMember]
        public RoleAccessType Access { get; set; }
        [DataMember]
        public RoleAccessType Denied { get; set; }
    }
}

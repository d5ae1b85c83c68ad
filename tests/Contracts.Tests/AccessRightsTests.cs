/*
 * Checks the access rules of RoleAccess and Permission through their public calls. The tests cover
 * which right covers which, and how per-right values of 0, 1 and 2 fill the allowed and denied
 * masks and come back out. They also cover how masks print as names and how the named masks nest,
 * and how Permission copies and EntityPermission clones. Each test builds its own masks and
 * objects, so none depends on another's state.
 */
using Contracts.Data;
using Xunit;

namespace Contracts.Tests
{
    // J7: access rights
    public class AccessRightsTests
    {
        [Fact]
        public void AccessFollowsTheRoleRules()
        {
            // In each pair the first right is checked against the second: Read reaches List and
            // Write reaches Report, Admin reaches CreateFiles yet not Read, and List does not
            // reach Report, so the rights form no simple ladder.
            Assert.True(RoleAccess.CanAccess(RoleAccessType.Read, RoleAccessType.List));
            Assert.False(RoleAccess.CanAccess(RoleAccessType.Admin, RoleAccessType.Read));
            Assert.True(RoleAccess.CanAccess(RoleAccessType.Admin, RoleAccessType.CreateFiles));
            Assert.True(RoleAccess.CanAccess(RoleAccessType.CanModerateForum, RoleAccessType.CanWriteForum));
            Assert.True(RoleAccess.CanAccess(RoleAccessType.Write, RoleAccessType.Report));
            Assert.False(RoleAccess.CanAccess(RoleAccessType.List, RoleAccessType.Report));
        }

        [Fact]
        public void DeniedWinsOverAllowed()
        {
            var allowed = RoleAccessType.None;
            var denied = RoleAccessType.None;
            // Read is given 1 and then 2 on the same pair of masks, which are passed by ref so
            // both calls update them.
            RoleAccess.UpdateRole(1, RoleAccessType.Read, ref allowed, ref denied);
            RoleAccess.UpdateRole(2, RoleAccessType.Read, ref allowed, ref denied);
            // Read now reports 2, the denied value, and Write, never set, reports 0.
            Assert.Equal(2, RoleAccess.GetAccessValue(RoleAccessType.Read, allowed, denied));
            Assert.Equal(0, RoleAccess.GetAccessValue(RoleAccessType.Write, allowed, denied));
        }

        [Fact]
        public void AccessIsNamedAndMasked()
        {
            // Set flags print as their names joined by a comma and a space; None prints as an
            // empty string.
            Assert.Equal("Read, Write", RoleAccess.GetAccessString(RoleAccessType.Read | RoleAccessType.Write));
            Assert.Equal("", RoleAccess.GetAccessString(RoleAccessType.None));
            var full = RoleAccess.GetFullAccess();
            // OR-ing the project, folder and timesheet-manager masks into the full mask leaves it
            // unchanged, so each lies inside it.
            Assert.Equal(full, full | RoleAccess.GetProjectAccessors() | RoleAccess.GetFolderAccessors() | RoleAccessType.TimesheetManager);
            Assert.Equal(RoleAccessType.ViewTDProjects | RoleAccessType.OpenTDProjects | RoleAccessType.ShareTDProjects, RoleAccess.GetTDProjectAccessors());
            // The folder mask leaves out CreateProjects.
            Assert.Equal(RoleAccessType.None, RoleAccess.GetFolderAccessors() & RoleAccessType.CreateProjects);
        }

        [Fact]
        public void PermissionsConvertToAndFromRoleAccess()
        {
            var permission = new Permission { can_read = 1, can_write = 2, can_admin = 1 };
            var allowed = RoleAccessType.None;
            var denied = RoleAccessType.None;
            // A field of 1 puts its right into allowed and 2 into denied; can_list, left at 0,
            // lands in neither mask.
            Permission.PermissionToRoleAccess(permission, ref allowed, ref denied);
            Assert.Equal(RoleAccessType.Read | RoleAccessType.Admin, allowed);
            Assert.Equal(RoleAccessType.Write, denied);

            var back = new Permission();
            // Going back writes 1 for allowed, 2 for denied and 0 for neither; the array lists
            // read, write, admin and list in that order.
            Permission.RoleAccessToPermission(allowed, denied, back);
            Assert.Equal(new byte[] { 1, 2, 1, 0 }, new[] { back.can_read, back.can_write, back.can_admin, back.can_list });

            var copy = new Permission();
            // Copy fills the Permission passed in from this one, so the copy ends up with
            // can_write 2.
            permission.Copy(copy);
            Assert.Equal(2, copy.can_write);
        }

        [Fact]
        public void ExplicitPermissionsCloneToNewOnes()
        {
            var permission = new Permission { can_list = 1, can_moderate_forums = 2 };
            // An Explicit permission clones into a new Permission object that holds equal fields.
            var explicit_clone = new EntityPermission { permission_type = PermissionType.Explicit, Permission = permission }.Clone();
            Assert.NotSame(permission, explicit_clone.Permission);
            Assert.Equal(1, explicit_clone.Permission.can_list);
            Assert.Equal(2, explicit_clone.Permission.can_moderate_forums);

            // A PermissionSet permission keeps the very same Permission object after cloning.
            var set_clone = new EntityPermission { permission_type = PermissionType.PermissionSet, Permission = permission }.Clone();
            Assert.Same(permission, set_clone.Permission);
        }
    }
}

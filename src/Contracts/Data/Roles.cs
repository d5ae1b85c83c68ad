/*
 * Combines, tests and describes role permissions stored as bit flags in RoleAccessType values.
 * UpdateRole builds separate allowed and denied masks, and GetAccessValue reads one permission
 * back from them, with a denial taking precedence. CanAccess decides whether a user's mask grants
 * a requested permission, counting implied grants such as Admin or forum moderation. The
 * Get*Accessors methods return fixed permission sets, and GetAccessString turns a mask into
 * comma-separated text.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Contracts.Data
{
	public static class RoleAccess
	{
		/// <summary>
		/// A val of 1 adds the role to allowed and 2 adds it to denied; any other value changes
		/// neither mask, and bits are only ever added, never cleared.
		/// </summary>
		public static void UpdateRole(int val, RoleAccessType role, ref RoleAccessType allowed, ref RoleAccessType denied)
		{
			if (val == 1)
			{
				allowed = (allowed | role);
			}
			else if (val == 2)
			{
				denied = (denied | role);
			}
		}

		public static int GetAccessValue(RoleAccessType looking_for, RoleAccessType allowed, RoleAccessType denied)
		{
			// Denied is checked first, so a flag present in both masks reads as 2; every bit of
			// looking_for must be set, so a partial match yields 0.
			if ((denied & looking_for) == looking_for) return 2;
			if ((allowed & looking_for) == looking_for) return 1;
			return 0;
		}

		public static RoleAccessType GetFullAccess()
		{
			RoleAccessType result = RoleAccessType.None;
			// Every declared member is ORed in, including any composite members, giving the union
			// of all defined bits.
			foreach (RoleAccessType val in Enum.GetValues(typeof(RoleAccessType)))
				result |= val;
			return result;
		}

		public static string GetAccessString(RoleAccessType u_access)
		{
			string result = "";
			var access_list = new System.Collections.Generic.List<RoleAccessType>();
			foreach (RoleAccessType val in Enum.GetValues(typeof(RoleAccessType)))
			{
				// None is skipped, and a composite member is listed whenever all of its bits are
				// present in u_access.
				if (val != RoleAccessType.None && (val & u_access) == val)
				{
					access_list.Add(val);
				}
			}
			System.Type type = typeof(RoleAccessType);
			for (int i = 0; i < access_list.Count; ++i) {
				string output;
				// Each entry is shown by its DescriptionAttribute text when it has one, otherwise
				// by its member name, with ", " between entries but not after the last.
				MemberInfo memInfo = type.GetMember(access_list[i].ToString()).FirstOrDefault();
				if (memInfo != null) {
					object[] att = memInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);

					if (att.Length == 0) {
						output = access_list[i].ToString();
					} else {
						output = ((DescriptionAttribute)att[0]).Description;
					}

					result += output;

					if (i != access_list.Count - 1) {
						result += ", ";
					}
				}
			}
			return result;
		}

		public static bool CanAccess(RoleAccessType user_access, RoleAccessType desired_access)
		{
			// An exact match is checked first; Read and Write are never implied by anything else,
			// not even Admin.
			if ((user_access & desired_access) == desired_access)
				return true;
			if (desired_access == RoleAccessType.Read)
				return false;
			if (desired_access == RoleAccessType.Write)
				return false;

			// Admin implies every remaining single permission, e.g. Admin asking for List returns
			// true here.
			if ((user_access & RoleAccessType.Admin) == RoleAccessType.Admin)
				return true;

			// List is implied by holding Read, Report or Write.
			if (desired_access == RoleAccessType.List)
			{
				if ((user_access & RoleAccessType.Read) == RoleAccessType.Read)
					return true;
				if ((user_access & RoleAccessType.Report) == RoleAccessType.Report)
					return true;
				if ((user_access & RoleAccessType.Write) == RoleAccessType.Write)
					return true;

			}
			else if (desired_access == RoleAccessType.CanPublish)
			{
				if ((user_access & RoleAccessType.Admin) == RoleAccessType.Admin)
					return true;
			}
			else if (desired_access == RoleAccessType.CanReadForum || desired_access == RoleAccessType.CanWriteForum)
			{
				// Moderators implicitly hold forum read and write.
				if ((user_access & RoleAccessType.CanModerateForum) == RoleAccessType.CanModerateForum)
					return true;
			}
			else if (desired_access == RoleAccessType.CanModerateForum)
			{
				if ((user_access & RoleAccessType.Admin) == RoleAccessType.Admin)
					return true;
			}
			else if (desired_access == RoleAccessType.Report)
			{
				// Report is implied by Read or Write; a requested mask combining several flags
				// reaches none of these branches and returns false unless matched exactly or
				// granted by Admin.
				if ((user_access & RoleAccessType.Read) == RoleAccessType.Read)
					return true;
				if ((user_access & RoleAccessType.Write) == RoleAccessType.Write)
					return true;
			}
			else if (desired_access == RoleAccessType.TimesheetManager)
			{
				if ((user_access & RoleAccessType.Admin) == RoleAccessType.Admin)
					return true;
			}

			return false;
		}

		public static RoleAccessType GetProjectAccessors()
		{
			return RoleAccessType.List |
				RoleAccessType.Read |
				RoleAccessType.Write |
				RoleAccessType.Report |
				RoleAccessType.CreateFolders |
				RoleAccessType.CreateFiles |
				RoleAccessType.CreateProjects |
				RoleAccessType.CanLeaveNotes |
				RoleAccessType.CanUpdateAttributes |
				RoleAccessType.CreateTDProjects |
				RoleAccessType.Admin |
				RoleAccessType.CanPublish |
				RoleAccessType.CreateTasks |
				RoleAccessType.AssignTasks |
				RoleAccessType.EditTasks |
				RoleAccessType.DeleteTasks |
				RoleAccessType.ViewTDProjects |
				RoleAccessType.OpenTDProjects |
				RoleAccessType.ShareTDProjects |
				RoleAccessType.CanCreateWebDrop |
				RoleAccessType.CanCreateIssueSet |
				RoleAccessType.CanModifyIssueSet |
				RoleAccessType.CanIssueIssueSet |
				RoleAccessType.CanReadForum |
				RoleAccessType.CanWriteForum |
				RoleAccessType.CanModerateForum;
		}

		public static RoleAccessType GetTDProjectAccessors()
		{
			// Only the three TD project view, open and share flags.
			return RoleAccessType.ViewTDProjects |
				RoleAccessType.OpenTDProjects |
				RoleAccessType.ShareTDProjects;
		}

		public static RoleAccessType GetFolderAccessors()
		{
			// The folder set omits the task, issue-set, forum, web-drop, attribute and
			// project-creation flags found in the project set.
			return RoleAccessType.List |
				RoleAccessType.Read |
				RoleAccessType.Write |
				RoleAccessType.Report |
				RoleAccessType.CreateFolders |
				RoleAccessType.CreateFiles |
				RoleAccessType.CanLeaveNotes |
				RoleAccessType.CreateTDProjects |
				RoleAccessType.Admin |
				RoleAccessType.CanPublish |
				RoleAccessType.ViewTDProjects |
				RoleAccessType.OpenTDProjects |
				RoleAccessType.ShareTDProjects;
		}
	}
}

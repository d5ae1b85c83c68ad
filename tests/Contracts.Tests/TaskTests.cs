/*
 * xUnit tests that fix how TaskItem and the carbon-copy types behave. TaskItem progress falls back
 * to its children when its own value is unset. Day counts and date strings depend on the date
 * mode. Other tests cover child lookup, assigned contacts, ShallowCopy, and the kind and name of
 * each carbon copy. One test serializes through the DataContractTests.RoundTrip helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Contracts.Data;
using Xunit;

namespace Contracts.Tests
{
    // J13: tasks
    public class TaskTests
    {
        [Fact]
        public void ProgressComesFromChildrenWhenUnset()
        {
            // An own progress of 0 counts as unset, so AllProgress comes from the children: (50 +
            // 100) / 2 = 75.
            var task = new TaskItem { progress = 0, children = new List<TaskItem> { new TaskItem { progress = 50 }, new TaskItem { progress = 100 } } };
            Assert.Equal(75, task.AllProgress);
            // Once progress is nonzero, GetProgress returns it and ignores the children.
            task.progress = 20;
            Assert.Equal(20, task.GetProgress());
            // A task with no children and no progress gives 0 rather than failing.
            Assert.Equal(0, new TaskItem().GetProgress());
        }

        [Fact]
        public void DaysAndDatesFollowTheDateMode()
        {
            // Dates are built from UtcNow.Date, so the day counts are whole numbers: 3 ahead and 2
            // back.
            var task = new TaskItem { due_date_mode = TaskDateMode.Absolute, due_date_utc = DateTime.UtcNow.Date.AddDays(3), start_date_mode = TaskDateMode.Absolute, start_date_utc = DateTime.UtcNow.Date.AddDays(-2) };
            Assert.Equal(3, task.DueDays);
            // The date mode must survive serialization, or DueDays on the copy would no longer
            // give 3.
            var back = DataContractTests.RoundTrip(task, typeof(TaskItem));
            Assert.Equal(TaskDateMode.Absolute, back.due_date_mode);
            Assert.Equal(3, back.DueDays);
            Assert.Equal(-2, task.StartDays);
            // The expected string converts to local time and uses the current culture's short date
            // format.
            Assert.Equal(task.due_date_utc.ToLocalTime().ToShortDateString(), task.DueDateString);

            // With mode None, the same properties give the text "Not set" instead of a number or
            // date.
            var unset = new TaskItem { due_date_mode = TaskDateMode.None, start_date_mode = TaskDateMode.None };
            Assert.Equal("Not set", unset.DueDays);
            Assert.Equal("Not set", unset.StartDays);
            Assert.Equal("Not set", unset.DueDateString);
            Assert.Equal("Not set", unset.StartDateString);
        }

        [Fact]
        public void ChildrenContactsAndCopies()
        {
            var child_id = new EntityID(2, 1, Guid.Empty);
            var ann = new ContactInfo { first_name = "Ann", last_name = "Lee" };
            var task = new TaskItem { item_id = new EntityID(1, 1, Guid.Empty), name = "Survey", progress = 40, children = new List<TaskItem> { new TaskItem { item_id = child_id } }, assigned_entity = new AssignedContact(ann) };
            // ContainsChild matches on item_id; a fresh task without children returns false
            // instead of throwing.
            Assert.True(task.ContainsChild(child_id));
            Assert.False(task.ContainsChild(new EntityID(3, 1, Guid.Empty)));
            Assert.False(new TaskItem().ContainsChild(child_id));
            // AssignedContacts returns the same ContactInfo instance that was wrapped, not a copy.
            Assert.Same(ann, task.AssignedContacts.Single());
            Assert.Empty(new TaskItem().AssignedContacts);

            var copy = new TaskItem();
            // ShallowCopy fills the receiver from its argument, and copy.id then reads the
            // source's item_id.
            copy.ShallowCopy(task);
            Assert.Equal(task.item_id, copy.id);
            Assert.Equal("Survey", copy.name);
            Assert.Equal(40, copy.progress);
        }

        [Fact]
        public void CarbonCopiesNameTheirKind()
        {
            var contact = new ContactInfo { id = new EntityID(5, 1, Guid.Empty), first_name = "Ann", last_name = "Lee" };
            // A role carbon copy built from null still reports its type, with a null name and id.
            TaskCC[] copies = { new TaskContactCC(contact), new TaskGroupCC(new GroupInfo { group_name = "Design" }), new TaskRoleCC(null) };
            Assert.Equal(new[] { TaskCCType.Contact, TaskCCType.Group, TaskCCType.Role }, copies.Select(c => c.Type));
            // A contact's name is its first and last name joined by a space.
            Assert.Equal(new[] { "Ann Lee", "Design", null }, copies.Select(c => c.Name));
            Assert.Equal(contact.id, copies[0].id);
            Assert.Null(copies[2].id);
        }
    }
}

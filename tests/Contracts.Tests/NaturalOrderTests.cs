/*
 * Checks natural ordering, where runs of digits compare as numbers. ProjectItems.Sort and
 * FolderItems.Sort order their lists by name this way and leave null lists alone.
 */
using System.Collections.Generic;
using System.Linq;
using Contracts.Data;
using Xunit;

namespace Contracts.Tests
{
    // J11: natural order
    public class NaturalOrderTests
    {
        [Fact]
        public void NamesSortWithNumbersAsNumbers()
        {
            var names = new List<string> { "a10", "a2", "a1", "b" };
            // "a10" lands after "a2" because 10 > 2 as numbers. A plain character comparison would
            // put "a10" first.
            names.Sort(new AlphanumComparatorFast().Compare);
            Assert.Equal(new[] { "a1", "a2", "a10", "b" }, names);
        }

        [Fact]
        public void ProjectAndFolderListsSortByName()
        {
            var items = new ProjectItems
            {
                sub_projects = new List<ProjectInfo> { new ProjectInfo { name = "Job 10" }, new ProjectInfo { name = "Job 9" } },
                sub_folders = new List<ProjectFolder> { new ProjectFolder { folder_name = "F10" }, new ProjectFolder { folder_name = "F2" }, new ProjectFolder { folder_name = "f1" } },
                sub_td_projects = null,
            };
            // "Job 9" comes before "Job 10". "f1" before "F2" shows that lowercase names are not
            // pushed after uppercase ones. The null sub_td_projects list stays null.
            items.Sort();
            Assert.Equal(new[] { "Job 9", "Job 10" }, items.sub_projects.Select(p => p.name));
            Assert.Equal(new[] { "f1", "F2", "F10" }, items.sub_folders.Select(f => f.folder_name));
            Assert.Null(items.sub_td_projects);

            var folder_items = new FolderItems { sub_td_projects = new List<TDProjectInfo> { new TDProjectInfo { name = "M2" }, new TDProjectInfo { name = "M1" } } };
            folder_items.Sort();
            Assert.Equal(new[] { "M1", "M2" }, folder_items.sub_td_projects.Select(p => p.name));
        }
    }
}

/*
 * Checks the import model. Entities validate per import action, identities yield unique ID
 * strings, attribute lists drop empty values, results count per type, and modifiers exclude and
 * rename. A whole model also round-trips inside an ImportEventData through
 * DataContractTests.RoundTrip. Calling a second Identify method turns an entity's identity into a
 * MultipleIdentity that keeps both identities in call order.
 */
using System;
using System.Linq;
using Contracts.Data;
using Contracts.Data.ImportModel;
using Contracts.Events;
using Contracts.Events.Connectors;
using Xunit;
using Attribute = Contracts.Data.ImportModel.Attribute;

namespace Contracts.Tests
{
    // J15: import model
    public class ImportModelTests
    {
        /// <summary>
        /// Shared attribute ID used for the job-number attribute throughout. The round-trip test
        /// checks that it comes back unchanged.
        /// </summary>
        private static readonly EntityID JobNumber = new EntityID(11, 1, Guid.Empty);

        [Fact]
        public void EntitiesValidateForTheirAction()
        {
            // Create only needs a Name, while Update also needs an identity, which IdentifyByPath
            // supplies. The failure message names the missing property.
            var unnamed = new Project();
            Assert.Contains("Project.Name", Assert.Throws<InvalidOperationException>(() => unnamed.Validate(ImportAction.Create)).Message);

            var named = new Project { Name = "Job" };
            named.Validate(ImportAction.Create);
            Assert.Contains("Identity is required", Assert.Throws<InvalidOperationException>(() => named.Validate(ImportAction.Update)).Message);
            named.IdentifyByPath("/Jobs/Job");
            named.Validate(ImportAction.Update);

            // A contact needs an Email to be created.
            Assert.Contains("Contact.Email", Assert.Throws<InvalidOperationException>(() => new Contact { FirstName = "John", LastName = "Smith" }.Validate(ImportAction.Create)).Message);
            new Contact { FirstName = "John", LastName = "Smith", Email = "john@smith.com" }.Validate(ImportAction.Create);
        }

        [Fact]
        public void IdentitiesGiveUniqueIds()
        {
            var contact = new Contact { FirstName = "John", LastName = "Smith" };
            // A property identity joins the values of the listed properties with "|" in the listed
            // order, first name then last name.
            contact.IdentifyByProperty("FirstName|LastName");
            Assert.Equal("John|Smith", contact.Identity.UniqueID);

            var project = new Project { Name = "Job" };
            project.IdentifyByAttribute(new Attribute(JobNumber, "J-100"));
            Assert.Equal("J-100", project.Identity.UniqueID);

            // A numeric attribute is accepted when identifying; the failure only shows when
            // UniqueID is read.
            var numbered = new Project();
            numbered.IdentifyByAttribute(new Attribute(JobNumber, 100));
            Assert.Equal("Only string-typed unique ID attributes are supported", Assert.Throws<InvalidOperationException>(() => numbered.Identity.UniqueID).Message);

            // An EntityID identity renders as "5 [Local Server]". Adding a path after it produces
            // a MultipleIdentity that lists both in call order.
            var by_id = new Project();
            by_id.IdentifyByEntityID(new EntityID(5, 0, Guid.Empty));
            by_id.IdentifyByPath("/Jobs/Five");
            var both = Assert.IsType<MultipleIdentity>(by_id.Identity);
            Assert.Equal(new[] { "5 [Local Server]", "/Jobs/Five" }, both.Identities.Select(i => i.UniqueID));
        }

        [Fact]
        public void AttributeListDropsEmptyValues()
        {
            // The null entry, the null value and the whitespace-only string are dropped. The
            // non-string 3 is kept, and order is preserved.
            var list = AttributeList.Create(new Attribute(JobNumber, "J-1"), null, new Attribute(JobNumber, null), new Attribute(JobNumber, " "), new Attribute(JobNumber, 3));
            Assert.Equal(new object[] { "J-1", 3 }, list.Select(a => a.Value));
        }

        [Fact]
        public void ResultsCountPerTypeAndInTotal()
        {
            var results = new ImportResults();
            // Project ends at 1 new after two increments and one decrement. Contact has one update
            // and one no-change, so its imports are 2 and its error is counted apart. Total
            // imports are 3 = 1 new + 1 updated + 1 no change; errors are not counted as imports.
            results.IncrementNewEntities(typeof(Project));
            results.IncrementNewEntities(typeof(Project));
            results.IncrementUpdatedEntities(typeof(Contact));
            results.IncrementNoChangesEntities(typeof(Contact));
            results.AddError(typeof(Contact), "no email");
            results.DecrementNewEntities(typeof(Project));

            Assert.Equal(1, results.GetImportsOfType("Project"));
            Assert.Equal(2, results.GetImportsOfType("Contact"));
            Assert.Equal(1, results.GetErrorsOfType("Contact"));
            Assert.Equal(new[] { 3, 1, 1, 1, 1 }, new[] { results.total_imports, results.total_new, results.total_updated, results.total_no_changes, results.total_errors });
            // The summary line for the Project type is labelled "Job".
            Assert.Contains("Job: 1 new, 0 updated, 0 no changes, 0 errors", results.ToString());
            Assert.Contains("Total: 1 new, 1 updated, 1 no changes, 1 errors", results.ToString());
        }

        [Fact]
        public void ModifiersExcludeAndRenameByEntity()
        {
            var guid = Guid.NewGuid();
            var modifiers = new ImportModifiers();
            // Exclusion matching ignores the second EntityID part. An entry stored with (4,1)
            // still excludes (4,2), while a different first part (5,1) does not.
            modifiers.AddExclusion(EntityType.Project, new EntityID(4, 1, guid));
            modifiers.SetName(EntityType.Folder, new EntityID(6, 1, guid), "Renamed");

            Assert.True(modifiers.IsExcluded(EntityType.Project, new EntityID(4, 2, guid)));
            Assert.False(modifiers.IsExcluded(EntityType.Project, new EntityID(5, 1, guid)));
            Assert.Equal("Renamed", modifiers.GetItemName(EntityType.Folder, new EntityID(6, 1, guid)));
            // Names are also keyed by entity type, so the same ID under File has no name.
            Assert.Null(modifiers.GetItemName(EntityType.File, new EntityID(6, 1, guid)));
            modifiers.RemoveExclusion(EntityType.Project, new EntityID(4, 1, guid));
            Assert.False(modifiers.IsExcluded(EntityType.Project, new EntityID(4, 1, guid)));
            Assert.True(modifiers.HasType(EntityType.Folder));
        }

        [Fact]
        public void ModelRootTravelsInAnImportEvent()
        {
            // The tree covers every collection: a folder holding a file, a note whose sender is
            // also a company staff contact, and both string and int attributes.
            var project = new Project { Name = "Job", Attributes = AttributeList.Create(new Attribute(JobNumber, "J-100"), new Attribute(new EntityID(12, 1, Guid.Empty), 7)) };
            project.IdentifyByAttribute(project.Attributes.First());
            project.IdentifyByEntityID(new EntityID(5, 0, Guid.Empty));
            var ann = new Contact { FirstName = "Ann", LastName = "Lee" };
            var folder = new Folder { Name = "Drawings" };
            folder.Files.Add(new File { Name = "a.dwg" });
            project.Folders.Add(folder);
            project.Notes.Add(new ProjectNote { Subject = "Hello", From = ann });
            var company = new Company { Name = "Acme" };
            company.StaffContacts.Add(ann);
            var model = new ModelRoot(new[] { project }, null, new[] { company });

            // The event is serialized as the base EventData, so known-type resolution must restore
            // ImportEventData.
            var back = Assert.IsType<ImportEventData>(DataContractTests.RoundTrip<EventData>(new ImportEventData { import_model = model }, typeof(EventData))).import_model;
            var project_back = Assert.Single(back.Projects);
            Assert.Equal("Job", project_back.Name);
            // Identity order survives the round trip: the attribute identity first, then the
            // entity ID, as they were added.
            Assert.Equal(new[] { "J-100", "5 [Local Server]" }, Assert.IsType<MultipleIdentity>(project_back.Identity).Identities.Select(i => i.UniqueID));
            Assert.Equal("a.dwg", Assert.Single(Assert.Single(project_back.Folders, f => f.Name == "Drawings").Files).Name);
            Assert.Equal("Ann", Assert.Single(project_back.Notes, n => n.Subject == "Hello").From.FirstName);
            Assert.Equal("Ann", Assert.Single(Assert.Single(back.Companies, c => c.Name == "Acme").StaffContacts).FirstName);
            // Attribute values keep their types, so 7 comes back as an int and not as a string.
            Assert.Equal(new object[] { "J-100", 7 }, project_back.Attributes.Select(a => a.Value));
            Assert.Equal(JobNumber, project_back.Attributes.First().AttributeID);
        }
    }
}

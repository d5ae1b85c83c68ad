/*
 * Checks script and report inputs. PrimitiveScriptInput parses relative and absolute date ranges.
 * Each ScriptInput subclass in a single list survives a DataContractSerializer round trip. Clone,
 * enum option text and contact-source flags are also checked, along with ReportInput round trips
 * and the defaults of a new ReportParameters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Contracts.Data;
using Xunit;

namespace Contracts.Tests
{
    // J17: script and report inputs
    public class ScriptInputTests
    {
        /// <summary>
        /// The Description text becomes the option shown for Light; Dark has none and shows its own
        /// name.
        /// </summary>
        private enum Shade
        {
            [Description("Light shade")]
            Light,
            Dark
        }

        private static PrimitiveScriptInput Range(string value)
        {
            // Builds a DateRange input whose type_value is the given text.
            return new PrimitiveScriptInput("Range", "", false, PrimitiveScriptInputType.DateRange) { type_value = value };
        }

        [Fact]
        public void DateRangesAreRelativeOrAbsolute()
        {
            // Relative ranges are measured from DateTime.Now at parse time, so the expected bounds
            // are bracketed by readings taken before and after the call and converted to UTC.
            var before = DateTime.Now;
            // ";" separates start and end: "-1M" is one month back and "+3D" is three days ahead.
            Range("-1M;+3D").GetDateRange(out var start, out var end);
            var after = DateTime.Now;
            Assert.InRange(start, before.AddMonths(-1).ToUniversalTime(), after.AddMonths(-1).ToUniversalTime());
            Assert.InRange(end, before.AddDays(3).ToUniversalTime(), after.AddDays(3).ToUniversalTime());

            // The absolute form is "day/month/year to day/month/year". Each date is read as local
            // midnight and converted to UTC.
            Range("13/03/2012 to 13/03/2013").GetDateRange(out start, out end);
            Assert.Equal(new DateTime(2012, 3, 13).ToUniversalTime(), start);
            Assert.Equal(new DateTime(2013, 3, 13).ToUniversalTime(), end);

            // An empty range means unbounded: MinValue and MaxValue, not converted.
            Range("").GetDateRange(out start, out end);
            Assert.Equal(DateTime.MinValue, start);
            Assert.Equal(DateTime.MaxValue, end);
        }

        [Fact]
        public void MalformedDateRangesFail()
        {
            // An unknown unit letter throws a plain Exception naming the letter. A single date
            // without " to " throws as well.
            Assert.Equal("Invalid duration unit: Q", Assert.Throws<Exception>(() => Range("-1Q").GetDateRange(out _, out _)).Message);
            Assert.Equal("Invalid data string!", Assert.Throws<Exception>(() => Range("13/03/2012").GetDateRange(out _, out _)).Message);
        }

        [Fact]
        public void EveryKindTravelsAsADataContract()
        {
            var inputs = new List<ScriptInput>
            {
                Range("-1D;+1D"),
                new EntityScriptInput("e", "", false, EntityType.File),
                new QueryScriptInput("q", "", true, EntityType.File),
                new ContactScriptInput("c", "", false, AllowableContactSources.Contact, true) { variable_string = "$owner" },
                new ContactsScriptInput("cs", "", false, AllowableContactSources.Group, false),
                new ListScriptInput("l", "", false, new[] { "a", "b" }) { current_value = "b" },
                new EmailTemplateScriptInput("t", "", false) { template_name = "NewForumPost" },
                new AttributesScriptInput("as", "", false),
                new AttributeListScriptInput("al", "", false, AttributeSearchContext.FileAttribute),
                new EnumScriptInput("en", "", false, typeof(Shade)) { selected_index = 1 },
                new DashboardScriptInput("d", "", false, "<b/>"),
                new WorkflowScriptInput("w", "", false, WorkflowType.TaskType),
                new CompanyScriptInput("co", "", false) { company_name = "Acme" },
                new JobScriptInput("j", "", false) { job_name = "Job" },
                new FileConverterScriptInput("fc", "", false) { ConverterID = 4 },
                new PathScriptInput("p", "", PathScriptInput.PathType.Folder, false, false) { path_value = "/Jobs/A" },
                new FileStoreScriptInput("fs", "", false),
            };

            // The declared type is List<ScriptInput>, so ReadObject can restore each subclass only
            // if it is a known type of ScriptInput.
            var serializer = new DataContractSerializer(typeof(List<ScriptInput>));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, inputs);
            stream.Position = 0;
            var back = (List<ScriptInput>)serializer.ReadObject(stream);

            Assert.Equal(inputs.Select(i => i.GetType()), back.Select(i => i.GetType()));
            Assert.Equal(inputs.Select(i => i.HasValue), back.Select(i => i.HasValue));
            // Index 3 is the contact input and index 15 the path input in the list above.
            Assert.Equal("$owner", ((ContactScriptInput)back[3]).variable_string);
            Assert.Equal("/Jobs/A", ((PathScriptInput)back[15]).path_value);
            Assert.Contains("<template_name>NewForumPost</template_name>", inputs[6].GetSerializedData());
            // Non-ASCII text appears unescaped in the serialized data.
            Assert.Contains("<type_value>Zürich</type_value>", Range("Zürich").GetSerializedData());
        }

        [Fact]
        public void InputsCloneAndDescribeThemselves()
        {
            var shades = new EnumScriptInput("en", "", true, typeof(Shade)) { selected_index = 0 };
            // Options follow the enum's order, with Description text used where present.
            Assert.Equal(new[] { "Light shade", "Dark" }, shades.options);
            var copy = (EnumScriptInput)shades.Clone();
            Assert.Equal(0, copy.selected_index);
            Assert.True(copy.is_optional);
            // Without a selected_index, HasValue is false.
            Assert.False(new EnumScriptInput("en", "", true, typeof(Shade)).HasValue);

            // OnlyOneSource is true for a single flag and false for combined flags, for both
            // contact input classes.
            Assert.True(new ContactScriptInput("c", "", false, AllowableContactSources.Group, false).OnlyOneSource);
            Assert.False(new ContactScriptInput("c", "", false, AllowableContactSources.Contact | AllowableContactSources.Role, false).OnlyOneSource);
            Assert.False(new ContactsScriptInput("cs", "", false, AllowableContactSources.Contact | AllowableContactSources.Group, false).OnlyOneSource);
        }

        [Fact]
        public void ReportInputsAndParameters()
        {
            var inputs = new List<ReportInput>
            {
                new EntityReportInput("Job", "the job", false, EntityType.Project) { entity_id = new EntityID(4, 1, Guid.Empty) },
                new CustomReportInput("Custom", "", true, "DatePicker") { value = "2024" },
                new PrimitiveReportInput("P", "", false, PrimitiveReportInputType.None),
            };
            var serializer = new DataContractSerializer(typeof(List<ReportInput>));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, inputs);
            stream.Position = 0;
            var back = (List<ReportInput>)serializer.ReadObject(stream);
            Assert.Equal(new EntityID(4, 1, Guid.Empty), Assert.IsType<EntityReportInput>(back[0]).entity_id);
            Assert.Equal(EntityType.Project, ((EntityReportInput)back[0]).entity_type);
            Assert.Equal("DatePicker", Assert.IsType<CustomReportInput>(back[1]).user_control_type);
            // A None-typed primitive input comes back with an empty type_value, not null.
            Assert.Equal("", Assert.IsType<PrimitiveReportInput>(back[2]).type_value);

            var parameters = new ReportParameters();
            // A new ReportParameters already holds FileParameters, TaskParameters and MetaData
            // with their defaults.
            Assert.False(parameters.FileParameters.IncludeHistory);
            Assert.Equal(NoteMode.NoNotes, parameters.TaskParameters.IncludeNotes);
            Assert.NotNull(parameters.MetaData.Application);
        }
    }
}

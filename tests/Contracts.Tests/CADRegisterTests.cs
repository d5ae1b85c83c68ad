/*
 * Checks that CADRegister.Parse turns a CSV drawing register into one record per file name, with
 * fields keyed by column header and layout. It also checks that a register with no header row
 * gives an error response. Each case writes its CSV to a temporary file first, because Parse takes
 * a path.
 */
using System;
using System.IO;
using System.Linq;
using Contracts.CAD;
using Contracts.Responses;
using Xunit;

namespace Contracts.Tests
{
    // J6: CAD register
    public class CADRegisterTests
    {
        /// <summary>
        /// Parse reads from disk, so the helper writes the text to a temporary file and deletes it
        /// in finally, even when parsing throws.
        /// </summary>
        private static DataOperationResponse<System.Collections.Generic.List<CADRegisterRecord>> Parse(string csv)
        {
            var path = System.IO.Path.GetTempFileName();
            try
            {
                System.IO.File.WriteAllText(path, csv);
                return CADRegister.Parse(path);
            }
            finally
            {
                System.IO.File.Delete(path);
            }
        }

        [Fact]
        public void RegisterRowsBecomeRecords()
        {
            // A title row comes before the header and a blank row follows it. Both C-001 rows are
            // expected to merge into one record named C-001.dwg, with Title and Date per layout.
            // Quoted commas and doubled quotes are kept, the midnight time is dropped from the
            // date, and an empty date stays empty.
            var response = Parse("Drawing Register,,,\r\nFile Name,Layout,Title,Date\r\n\r\nC-001,A1,\"Plan, level 1\",2024-01-02 00:00:00\r\nC-001,A2,\"Say \"\"hi\"\"\",\r\n");
            Assert.Equal(OperationResponseLevel.Ok, response.Level);
            var record = Assert.Single(response.data);
            Assert.Equal("C-001.dwg", record.FileName);
            Assert.Equal(new[] { "Title:A1:Plan, level 1", "Date:A1:2024-01-02", "Title:A2:Say \"hi\"", "Date:A2:" },
                record.Fields.Select(f => f.Name + ":" + f.Layout + ":" + f.Value));
        }

        [Fact]
        public void SpacesAroundUnquotedValuesAreTrimmed()
        {
            // Unquoted values lose their surrounding spaces, while the quoted Section B keeps its
            // inner spaces. The header cells' leading spaces are trimmed too, since the field
            // names come out as Title and Date.
            var response = Parse("File Name, Layout, Title, Date\r\nC-400, L1, Section A ,\r\nC-400, L2, \" Section B \", 2024-01-02\r\n");
            Assert.Equal(OperationResponseLevel.Ok, response.Level);
            Assert.Equal(new[] { "Title:L1:Section A", "Date:L1:", "Title:L2: Section B ", "Date:L2:2024-01-02" },
                Assert.Single(response.data).Fields.Select(f => f.Name + ":" + f.Layout + ":" + f.Value));
        }

        [Fact]
        public void RegisterWithoutHeaderIsAnError()
        {
            // No row carries the File Name header, so Parse is expected to fail with a message and
            // null data.
            var response = Parse("Title,,\r\nC-001,A1,x\r\n");
            Assert.Equal(OperationResponseLevel.Error, response.Level);
            Assert.StartsWith("Unable to find headers row", response.Message);
            Assert.Null(response.data);
        }
    }
}

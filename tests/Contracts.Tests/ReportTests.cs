/*
 * Checks report output and tables. CustomReport.GenerateReport writes an XML file with a meta_data
 * section and lets the subclass fill the report element through DoGenerateReport; here NamesReport
 * appends two file nodes. GadgetTable and SimpleTable are filled through dynamic with the same
 * calls, and their CSV and HTML output is compared. GadgetPropertyList renders label/value pairs
 * as HTML rows.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Contracts.Data;
using Xunit;

namespace Contracts.Tests
{
    // J18: reports and tables
    public class ReportTests
    {
        /// <summary>The smallest report: one item per name.</summary>
        private class NamesReport : CustomReport
        {
            public NamesReport() : base(SimpleReportType.FileDetails)
            {
            }

            protected override void DoGenerateReport(XmlDocument doc, XmlElement report_root_node)
            {
                // Nodes are appended in array order, which the later index check relies on.
                foreach (var name in new[] { "a.dwg", "b.pdf" })
                    Report.AppendValueNode(doc, report_root_node, "file", name);
            }
        }

        [Fact]
        public void ReportWritesMetaDataAndItems()
        {
            var path = System.IO.Path.GetTempFileName();
            try
            {
                // The second argument is written to meta_data/server.
                new NamesReport().GenerateReport(path, "server-1");
                var doc = new XmlDocument();
                doc.Load(path);
                var ns = new XmlNamespaceManager(doc.NameTable);
                // Every element lies in the report namespace, so the XPath queries need this
                // prefix mapping.
                ns.AddNamespace("r", "http://www.vendor.example/schema/xml12dSynergy-1.0");
                Assert.Equal("server-1", doc.SelectSingleNode("/r:xml12dSynergy/r:meta_data/r:server", ns).InnerText);
                Assert.Equal("oblazo Synergy", doc.SelectSingleNode("/r:xml12dSynergy/r:meta_data/r:application/r:name", ns).InnerText);
                Assert.Equal("https://www.vendor.example/", doc.SelectSingleNode("/r:xml12dSynergy/r:meta_data/r:application/r:manufacturer_url", ns).InnerText);
                var files = doc.SelectNodes("/r:xml12dSynergy/r:report/r:file", ns);
                Assert.Equal(2, files.Count);
                Assert.Equal("b.pdf", files[1].InnerText);
            }
            finally
            {
                System.IO.File.Delete(path);
            }
            Assert.Equal("Job", Report.GetEntityTypeString(EntityType.Project));
            // Entity types without a label map to "Unknown".
            Assert.Equal("Unknown", Report.GetEntityTypeString(EntityType.Note));
        }

        [Fact]
        public void TablesWriteCsvAndHtml()
        {
            var gadget = new GadgetTable();
            var simple = new SimpleTable();
            // dynamic lets the same calls run on both table classes without a shared type.
            foreach (dynamic table in new object[] { gadget, simple })
            {
                table.AddColumn("Name", "name");
                table.AddColumn("Size", "size");
                // Passing false hides the column, so it is left out of both the CSV and the HTML.
                table.AddColumn("Hidden", "hidden", false);
                foreach (var values in new[] { new[] { "a,b", "10", "x" }, new[] { "c\"d", "<5>", "y" } })
                {
                    var row = table.NewRow();
                    for (int i = 0; i < values.Length; i++)
                        row[i] = values[i];
                    table.AddRow(row);
                }
            }

            // In the expected CSV, a field with a comma is quoted, an embedded quote is doubled,
            // "<5>" stays raw, and every line ends with the platform newline, the last one
            // included.
            var csv = string.Join("\n", "Name,Size", "\"a,b\",10", "\"c\"\"d\",<5>", "").Replace("\n", Environment.NewLine);
            Assert.Equal(csv, gadget.ToCSV());
            Assert.Equal(csv, simple.ToCSV());
            Assert.Contains("&lt;5&gt;", gadget.ToString());
            // The HTML encodes "<5>" as "&lt;5&gt;" and gives the second row's cells the alternate
            // class. With UseStyles off, the class is dropped.
            Assert.Contains("<TD class=\"synergy_td_alternate\">&lt;5&gt;</TD>", simple.ToString());
            Assert.DoesNotContain("Hidden", simple.ToString());
            simple.UseStyles = false;
            Assert.Contains("<TD>&lt;5&gt;</TD>", simple.ToString());
        }

        [Fact]
        public void PropertyListEncodesItsPairs()
        {
            // Labels get a trailing colon, values are HTML-encoded ("&" becomes "&amp;"), and rows
            // carry an inline background style.
            var html = new GadgetPropertyList(new List<Tuple<string, string>> { Tuple.Create("Owner", "Ann & Bob"), Tuple.Create("Size", "<1>") }).ToString();
            Assert.Contains("Owner:</TD>", html);
            Assert.Contains("Ann &amp; Bob</TD>", html);
            Assert.Contains("<TR style=\"background: #dbecf7;\">", html);
        }
    }
}

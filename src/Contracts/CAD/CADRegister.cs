/*
 * Reads a CAD register CSV into one record per drawing file. Rows are read with no built-in header
 * handling, and leading rows are skipped until one whose first cell names a file column; that row
 * supplies the field names. Each later row is keyed by its first cell, with .dwg added when the
 * cell has no extension, and rows with the same key merge into one record. Columns from the third
 * onward become fields named by their header cell, and each field also carries the row's second
 * cell. If no header row is found, an error response is returned instead of a list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Contracts.Responses;
using LumenWorks.Framework.IO.Csv;
using Contracts.IO;

namespace Contracts.CAD
{
    /// <summary>
    /// Parser for a CAD register csv file.
    /// </summary>
    public static class CADRegister
    {
        /// <summary>
        /// Parses the CAD register file.
        /// </summary>
        /// <param name="register_csv">Path to the CSV file.</param>
        /// <returns>DataOperationResponse containing parsed list of CADRegisterRecord objects.</returns>
        public static DataOperationResponse<List<CADRegisterRecord>> Parse(string register_csv)
        {
            // Keyed by the final file name with the default case-sensitive comparer, so rows for
            // 'A' and 'A.dwg' both land in the record 'A.dwg', while 'a.dwg' gets its own record.
            var results = new Dictionary<string, CADRegisterRecord>();
            bool found_header = false;

            using (var csv = new CsvReader(new StreamReader(register_csv), false))
            {
                string[] headers_array = null;
                using (var enmr = csv.GetEnumerator())
                {
                    while (!found_header)
                    {
                        if (!enmr.MoveNext())
                        {
                            break;
                        }
                        string first_item = enmr.Current.First();
                        // Only these five first-cell values, compared without regard to case, mark
                        // the header row.
                        if (first_item.Equals("file name", StringComparison.InvariantCultureIgnoreCase) ||
                            first_item.Equals("filename", StringComparison.InvariantCultureIgnoreCase) ||
                            first_item.Equals("file_name", StringComparison.InvariantCultureIgnoreCase) ||
                            first_item.Equals("drawing", StringComparison.InvariantCultureIgnoreCase) ||
                            first_item.Equals("dwg", StringComparison.InvariantCultureIgnoreCase))
                        {

                            found_header = true;
                            headers_array = enmr.Current;
                            break;
                        }
                    }

                    if (!found_header)
                    {
                        return new DataOperationResponse<List<CADRegisterRecord>>("Unable to find headers row with block attribute names. First column in active sheet must be 'File Name', 'FileName', 'File_Name' or 'Drawing' (case insensitive).");
                    }

                    // Read after the header row has been consumed, and used as the column bound
                    // for every data row.
                    int header_count = csv.FieldCount;

                    while (enmr.MoveNext())
                    {
                        string[] row_values = enmr.Current;
                        string file_name = row_values[0];
                        
                        if (string.IsNullOrWhiteSpace(file_name))
                        {
                            continue;
                        }

                        if (string.IsNullOrWhiteSpace(IO.Path.GetExtension(file_name)))
                        {
                            file_name += ".dwg";
                        }

                        if (!results.ContainsKey(file_name))
                        {
                            results.Add(file_name, new CADRegisterRecord(file_name));
                        }

                        // Starts at 2 because column 0 holds the file name and column 1 is passed
                        // into every field rather than becoming a field itself.
                        for (int i = 2; i < header_count; ++i)
                        {
                            string cur_val = row_values[i];
                            // Drops a 9-character midnight time suffix, so 'X 00:00:00' becomes
                            // 'X'.
                            if (cur_val.EndsWith(" 00:00:00"))
                            {
                                cur_val = cur_val.Substring(0, cur_val.Length - 9);
                            }
                            results[file_name].AddField(new CADField(headers_array[i], row_values[1], cur_val));
                        }

                    }
                }

                return new DataOperationResponse<List<CADRegisterRecord>>(results.Values.ToList());
            }
        }
    }
}

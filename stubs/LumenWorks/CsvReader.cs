// Replaces LumenWorks.Framework.IO.Csv.CsvReader of the LumenWorks CSV reader (not served by the NuGet registry here):
// the members that Contracts calls. Comma-separated records, quoted fields with "" escapes, empty lines skipped,
// spaces around an unquoted value trimmed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LumenWorks.Framework.IO.Csv
{
    public class CsvReader : IDisposable
    {
        private readonly TextReader _reader;
        private readonly bool _has_headers;
        private string[] _first_record;

        /// <summary>
        /// The LumenWorks reader throws ArgumentNullException for a null reader, but this stub
        /// stores null and fails only on the first read.
        /// </summary>
        public CsvReader(TextReader reader, bool has_headers)
        {
            _reader = reader;
            _has_headers = has_headers;
        }

        /// <summary>
        /// The number of fields of the first record.
        /// </summary>
        public int FieldCount
        {
            get
            {
                if (_first_record == null)
                    _first_record = ReadRecord();
                return _first_record == null ? 0 : _first_record.Length;
            }
        }

        public IEnumerator<string[]> GetEnumerator()
        {
            var record = _first_record ?? (_first_record = ReadRecord());
            if (_has_headers)
                record = ReadRecord();
            while (record != null)
            {
                yield return record;
                record = ReadRecord();
            }
        }

        private string[] ReadRecord()
        {
            int c;
            while ((c = _reader.Peek()) == '\r' || c == '\n')
                _reader.Read();
            if (c == -1)
                return null;

            var fields = new List<string>();
            var field = new StringBuilder();
            var quoted = false;
            var field_quoted = false;
            Action end_field = () =>
            {
                fields.Add(field_quoted ? field.ToString() : field.ToString().Trim());
                field.Clear();
                field_quoted = false;
            };
            while (true)
            {
                c = _reader.Read();
                if (quoted)
                {
                    // An unclosed quote ends the record here, keeping the text read so far, where
                    // LumenWorks throws a MalformedCsvException.
                    if (c == -1)
                        break;
                    if (c != '"')
                        field.Append((char)c);
                    else if (_reader.Peek() == '"')
                        field.Append((char)_reader.Read());
                    else
                        quoted = false;
                }
                else if (c == '"')
                {
                    if (field.ToString().Trim().Length == 0)
                    {
                        field.Clear();
                        field_quoted = true;
                    }
                    quoted = true;
                }
                else if (c == ',')
                    end_field();
                else if (c == '\r' || c == '\n' || c == -1)
                {
                    if (c == '\r' && _reader.Peek() == '\n')
                        _reader.Read();
                    break;
                }
                else
                    field.Append((char)c);
            }
            end_field();
            return fields.ToArray();
        }

        public void Dispose()
        {
            _reader.Dispose();
        }
    }
}

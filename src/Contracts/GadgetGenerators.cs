/*
 * Builds HTML tables and CSV text from in-memory string data. GadgetPropertyList renders
 * label/value pairs as a two-column table. GadgetTable and SimpleTable keep a list of columns, a
 * map from each column's variable name to its index, and rows whose cells are addressed by that
 * index. Callers add all columns first, then take rows from NewRow, fill them by index, pass them
 * to AddRow and finally call ToString or ToCSV. The renderers keep visible columns, order them by
 * display_index and HTML-encode every header and cell text.
 */
using Contracts.Data;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Linq;
using System.Text;
using System.Drawing;

namespace Contracts
{
    /// <summary>
    /// Default pixel size; the width is the starting Width of the property list and the styled
    /// table.
    /// </summary>
    public class GadgetConstants
    {
        public const int DEFAULT_GADGET_WIDTH = 522;
        public const int DEFAULT_GADGET_HEIGHT = 522;
    }

    /// <summary>
    /// Properties table - neat coloured table, property names and their values.
    /// </summary>
    public class GadgetPropertyList
    {
        /// <summary>
        /// Each tuple is (label, value). The list is held by reference, not copied, so later
        /// changes to it show up in ToString.
        /// </summary>
        List<Tuple<string, string>> _data;

        public GadgetPropertyList(List<Tuple<string, string>> data)
        {
            // Width 522 becomes a 498px table with a 12px margin on each side in ToString.
            Width = GadgetConstants.DEFAULT_GADGET_WIDTH;
            DefaultHeight = int.MinValue;
            UseAlternateRowColouring = true;

            _data = data;
        }

        public bool UseAlternateRowColouring { get; set; }
        public int DefaultHeight { get; set; }
        public int Width { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // Subtracts the two 12px side margins, e.g. Width 522 gives a 498px table whose
            // margins bring the total back to 522.
            int width = Width - (2 * 12);

            sb.AppendLine(String.Format("<TABLE style=\"width: {0}px; margin-left: {1}px; margin-right: {1}px;\">", width, 12));

            string thead_tbody = "";

            sb.AppendLine(String.Format("<tbody>",
                                        thead_tbody));

            // Rows at odd indices (the second, fourth, ...) get the light blue background when
            // alternate colouring is on; with it off every row is plain.
            for (int i = 0; i < _data.Count; i++)
            {
                Tuple<string, string> row = _data[i];

                if (UseAlternateRowColouring && i % 2 != 0)
                {
                    sb.AppendLine("<TR style=\"background: #dbecf7;\">");
                }
                else
                {
                    sb.AppendLine("<TR>");
                }

                string cell_styles_base = "word-break: break-word; font-size: smaller; padding: 4px;";


                // Label cell: a colon is appended before encoding, so 'Name' shows as 'Name:'.
                sb.Append(String.Format("<TD style=\"{0}\">{1}</TD>", cell_styles_base + "color: #4a8fcf; font-weight: bold;", System.Net.WebUtility.HtmlEncode(row.Item1 + ":")));
                // The value is encoded as well, so markup in the data is shown as text.
                sb.Append(String.Format("<TD style=\"{0}\">{1}</TD>", cell_styles_base + "color: #646363;", System.Net.WebUtility.HtmlEncode(row.Item2)));

                sb.AppendLine("</TR>");
            }

            sb.AppendLine("</tbody>");

            sb.AppendLine("</TABLE>");

            return sb.ToString();
        }
    }

    /// <summary>
    /// Generates a styled html table.
    /// </summary>
    public class GadgetTable
    {
        /// <summary>
        /// Maps a column's variable name to its position in _columns, which is also the index into
        /// each Row's value array. A repeated variable name is remapped to the newest column.
        /// </summary>
        Dictionary<string, int> _vars_to_cols = new Dictionary<string, int>();

        List<Column> _columns = new List<Column>();
        List<Row> _rows = new List<Row>();

        public GadgetTable()
        {
            Width = GadgetConstants.DEFAULT_GADGET_WIDTH;
            DefaultHeight = int.MinValue;
            UseAlternateRowColouring = true;
        }

        /// <summary>
        /// Registers a column whose display_index is its insertion position, so the default render
        /// order is the order of AddColumn calls. All columns must be added before NewRow is
        /// called, because each row's value array is sized to the column count at that moment; a
        /// row made earlier would be indexed past its end when rendered.
        /// </summary>
        public void AddColumn(string name, string variable, bool visible)
        {
            Column nc = new Column();

            nc.name = name;
            nc.variable = variable;
            nc.visible = visible;
            nc.display_index = _columns.Count;

            _columns.Add(nc);
            _vars_to_cols[variable] = _columns.Count - 1;
        }

        public int ColumnCount
        {
            get
            {
                return _columns.Count;
            }
        }

        /// <summary>
        /// Shorthand that adds a visible column.
        /// </summary>
        public void AddColumn(string name, string variable)
        {
            this.AddColumn(name, variable, true);
        }

        /// <summary>
        /// Returns the Row index for a variable, or -1 when no column uses it.
        /// </summary>
        public int GetColumnIndexByVariable(string variable)
        {
            if (!_vars_to_cols.ContainsKey(variable))
            {
                return -1;
            }
            return _vars_to_cols[variable];
        }

        /// <summary>
        /// The row is not attached to the table: fill its cells by column index, then pass it to
        /// AddRow.
        /// </summary>
        public Row NewRow()
        {
            return new Row(_columns.Count);
        }

        /// <summary>
        /// Exposes the live list, so changing a column's visible flag or display_index through it
        /// changes later rendering.
        /// </summary>
        public IEnumerable<Column> Columns
        {
            get
            {
                return _columns;
            }
        }

        public IEnumerable<Row> Rows
        {
            get
            {
                return _rows;
            }
        }

        /// <summary>
        /// Rows render in the order they were added.
        /// </summary>
        public void AddRow(Row row)
        {
            _rows.Add(row);
        }

        public bool UseAlternateRowColouring
        {
            get;
            set;
        }

        public int DefaultHeight
        {
            get;
            set;
        }

        public int Width
        {
            get;
            set;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // Same 12px margin arithmetic as the property list.
            int width = Width - (2 * 12);

            sb.AppendLine(String.Format("<TABLE style=\"width: {0}px; margin-left: {1}px; margin-right: {1}px;\">", width, 12));
            sb.AppendLine("<thead>");

            sb.AppendLine("<TR>");

            // Hidden columns are dropped before sorting. Because display_index starts as the
            // insertion order, sorting reorders columns only if a caller changed their
            // display_index.
            List<Column> filtered_cols = new List<Column>();
            foreach (Column c in _columns)
            {
                if (c.visible)
                {
                    filtered_cols.Add(c);
                }
            }
            filtered_cols.Sort((c1, c2) => c1.display_index.CompareTo(c2.display_index));

            foreach (Column c in filtered_cols)
            {
                string cell_styles = "text-align: left; background-color: white; color: #4c8fcc; padding: 12px; font-weight: bold; font-size: 14px; border-bottom: solid 1px #4c8fcc;";
                sb.Append(String.Format("<TH style=\"{0}\">{1}</TH>",
                                        cell_styles,
                                        System.Net.WebUtility.HtmlEncode(c.name),
                                        12));
            }
            sb.AppendLine("</TR>");


            sb.AppendLine("</thead>");

            string thead_tbody = "";

            sb.AppendLine(String.Format("<tbody>",
                                        thead_tbody));

            // Row index j drives both the zebra background on odd rows and the bottom border added
            // to every cell of the last row.
            for(int j=0; j<_rows.Count; j++)
            {
                Row r = _rows[j];

                if (UseAlternateRowColouring && j % 2 != 0)
                {
                    // The row's Colour is written as an HTML colour string, so each row can carry
                    // its own text colour.
                    sb.AppendLine("<TR style=\"background: #dbecf7; color: " + System.Drawing.ColorTranslator.ToHtml(r.Colour) + "\">");
                }
                else
                {
                    sb.AppendLine("<TR style=\"color: " + System.Drawing.ColorTranslator.ToHtml(r.Colour) + ";\">");
                }

                foreach (Column c in filtered_cols)
                {
                    string cell_styles = "word-break: break-word; font-size: smaller; padding: 12px;";
                    if (j == this._rows.Count - 1)
                    {
                        cell_styles += " border-bottom: solid 1px #4c8fcc;";
                    }

                    // The cell is looked up by the column's own index through its variable, not by
                    // its position in filtered_cols, so hidden or reordered columns do not shift
                    // values.
                    sb.Append(String.Format("<TD style=\"{0}\">{1}</TD>",
                                            cell_styles,
                                            System.Net.WebUtility.HtmlEncode(r[_vars_to_cols[c.variable]])));
                }

                sb.AppendLine("</TR>");
            }

            sb.AppendLine("</tbody>");

            sb.AppendLine("</TABLE>");

            return sb.ToString();
        }

        /// <summary>
        /// Conversion of Gadget table to CSV and sensible format
        /// </summary>
        /// <returns></returns>
        public string ToCSV()
        {
            // Produces a header line of escaped column names and one line per row. It uses the
            // same visible, sorted columns as ToString but adds no styling. Each field passes
            // through General.CSVEscapeSpecialChar before being joined with commas.
            StringBuilder sb = new StringBuilder();

            var cols = _columns.Where(c => c.visible).ToList();

            cols.Sort((c1, c2) => c1.display_index.CompareTo(c2.display_index));

            sb.AppendLine(string.Join(",", cols.Select(x => General.CSVEscapeSpecialChar(x.name))));

            foreach (var row in _rows)
            {
                sb.AppendLine(string.Join(",", cols.Select(c => General.CSVEscapeSpecialChar(row[_vars_to_cols[c.variable]]))));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Individual Column
        /// </summary>
        public class Column
        {
            /// <summary>
            /// name is the header text, variable is the key into _vars_to_cols, and display_index
            /// sets the render order.
            /// </summary>
            public string name;
            public string variable;
            public bool visible;
            public int display_index;
        }

        /// <summary>
        /// Row of data.
        /// </summary>
        public class Row
        {
            /// <summary>
            /// One slot per column that existed when the row was created; unset slots stay null.
            /// </summary>
            string[] values;

            /// <summary>
            /// The Black initializer is replaced in the constructor by a colour parsed from hex.
            /// </summary>
            public Color Colour = Color.Black;

            internal Row(int num_columns)
            {
                values = new string[num_columns];
                Colour = FromHex("#646363");
            }

            public string this[int i]
            {
                get
                {
                    return values[i];
                }
                set
                {
                    values[i] = value;
                }
            }

            /// <summary>
            /// Parses six hex digits, with or without a leading '#', into an opaque colour:
            /// 'FF8000' gives red 255, green 128, blue 0. Any other length throws, and non-hex
            /// digits make int.Parse throw.
            /// </summary>
            public Color FromHex(string hex)
            {
                if (hex.StartsWith("#"))
                {
                    hex = hex.Substring(1);
                }

                if (hex.Length != 6) throw new Exception("Color not valid");

                return Color.FromArgb(int.Parse(hex.Substring(0, 2),
                    System.Globalization.NumberStyles.HexNumber),
                        int.Parse(hex.Substring(2, 2),
                    System.Globalization.NumberStyles.HexNumber),
                        int.Parse(hex.Substring(4, 2),
                    System.Globalization.NumberStyles.HexNumber));
            }
        }
    }
    /// <summary>
    /// Class-styled version of the general table
    /// </summary>
    public class SimpleTable
    {
        /// <summary>
        /// Same variable-to-index map and add-columns-before-rows rule as GadgetTable.
        /// </summary>
        Dictionary<string, int> _vars_to_cols = new Dictionary<string, int>();

        List<Column> _columns = new List<Column>();
        List<Row> _rows = new List<Row>();

        /// <summary>
        /// UseStyles starts on, so output carries CSS classes until a caller turns it off.
        /// </summary>
        public SimpleTable()
        {
            UseStyles = true;
        }

        public void AddColumn(string name, string variable, bool visible)
        {
            Column nc = new Column();

            nc.name = name;
            nc.variable = variable;
            nc.visible = visible;
            nc.display_index = _columns.Count;

            _columns.Add(nc);
            _vars_to_cols[variable] = _columns.Count - 1;
        }

        public int ColumnCount
        {
            get
            {
                return _columns.Count;
            }
        }

        public void AddColumn(string name, string variable)
        {
            this.AddColumn(name, variable, true);
        }

        public int GetColumnIndexByVariable(string variable)
        {
            if (!_vars_to_cols.ContainsKey(variable))
            {
                return -1;
            }
            return _vars_to_cols[variable];
        }

        public Row NewRow()
        {
            return new Row(_columns.Count);
        }

        public IEnumerable<Column> Columns
        {
            get
            {
                return _columns;
            }
        }

        public IEnumerable<Row> Rows
        {
            get
            {
                return _rows;
            }
        }

        public void AddRow(Row row)
        {
            _rows.Add(row);
        }

        /// <summary>
        /// The class names are virtual, so a subclass can swap the CSS classes without touching the
        /// rendering.
        /// </summary>
        public virtual string TableClass
        {
            get
            {
                return "synergy_table";
            }
        }
        public virtual string TableHeaderClass
        {
            get
            {
                return "synergy_th";
            }
        }
        public virtual string TableCellClass
        {
            get
            {
                return "synergy_td";
            }
        }
        public virtual string TableCellClassAlternate
        {
            get
            {
                return "synergy_td_alternate";
            }
        }

        public bool UseStyles { get; set; }
        /// <summary>
        /// When set, a visible column is left out if no row has a non-empty value in it. With no
        /// rows at all, every column is left out.
        /// </summary>
        public bool ExcludeColumnsWithoutValues { get; set; }

        /// <summary>
        /// Produces a html table
        /// </summary>
        /// <returns>Html Table</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            if (!UseStyles)
            {
                sb.AppendLine(String.Format("<TABLE>"));
            }
            else
            {
                sb.AppendLine(String.Format("<TABLE class=\"{0}\">", TableClass));
            }

            sb.AppendLine("<thead>");

            sb.AppendLine("<TR>");

            List<Column> filtered_cols = new List<Column>();
            foreach (Column c in _columns)
            {
                // The value test scans all rows for each column, so its cost grows with columns
                // times rows.
                if (c.visible && (!ExcludeColumnsWithoutValues || _rows.Any(r => !string.IsNullOrEmpty(r[_vars_to_cols[c.variable]]))))
                {
                    filtered_cols.Add(c);
                }
            }
            filtered_cols.Sort((c1, c2) => c1.display_index.CompareTo(c2.display_index));

            foreach (Column c in filtered_cols)
            {
                if (!UseStyles)
                {
                    sb.Append(String.Format("<TH align=\"left\">{0}</TH>",
                                        System.Net.WebUtility.HtmlEncode(c.name)));
                }
                else
                {
                    // With styles on, headers are written as TD cells carrying the header class
                    // instead of TH.
                    sb.Append(String.Format("<TD align=\"left\" class=\"{0}\">{1}</TD>",
                                        TableHeaderClass,
                                        System.Net.WebUtility.HtmlEncode(c.name)));
                }
            }
            sb.AppendLine("</TR>");


            sb.AppendLine("</thead>");
            sb.AppendLine("<tbody>");


            // Counts rows so that odd rows (second, fourth, ...) take the alternate cell class.
            // The count advances only after a row's cells are written.
            int row_count = 0;

            foreach (Row r in _rows)
            {
                sb.AppendLine("<TR>");

                foreach (Column c in filtered_cols)
                {
                    string cell_class = ((row_count % 2) == 1) ? TableCellClassAlternate : TableCellClass;
                    if (!UseStyles)
                    {
                        sb.Append(String.Format("<TD>{0}</TD>",
                                            System.Net.WebUtility.HtmlEncode(r[_vars_to_cols[c.variable]])));
                    }
                    else
                    {
                        sb.Append(String.Format("<TD class=\"{0}\">{1}</TD>",
                                            cell_class,
                                            System.Net.WebUtility.HtmlEncode(r[_vars_to_cols[c.variable]])));
                    }
                }
                row_count++;
                sb.AppendLine("</TR>");
            }

            sb.AppendLine("</tbody>");

            sb.AppendLine("</TABLE>");

            return sb.ToString();
        }

        /// <summary>
        /// Given html table generate CSV
        /// </summary>
        /// <returns>CSV string date</returns>
        public string ToCSV()
        {
            StringBuilder sb = new StringBuilder();

            // Applies the same visibility and empty-column filter as ToString, so the CSV holds
            // exactly the columns the HTML shows.
            var cols = _columns.Where(c => c.visible && (!ExcludeColumnsWithoutValues || _rows.Any(r => !string.IsNullOrEmpty(r[_vars_to_cols[c.variable]])))).ToList();

            cols.Sort((c1, c2) => c1.display_index.CompareTo(c2.display_index));

            sb.AppendLine(string.Join(",", cols.Select(x => General.CSVEscapeSpecialChar(x.name))));

            foreach (var row in _rows)
            {
                sb.AppendLine(string.Join(",", cols.Select(c => General.CSVEscapeSpecialChar(row[_vars_to_cols[c.variable]]))));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Individual Column of table
        /// </summary>
        public class Column
        {
            public string name;
            public string variable;
            public bool visible;
            public int display_index;
        }

        /// <summary>
        /// Individual Row of Table
        /// </summary>
        public class Row
        {
            /// <summary>
            /// Sized once in the constructor to the table's column count at that time.
            /// </summary>
            string[] values;

            internal Row(int num_columns)
            {
                values = new string[num_columns];
            }

            /// <summary>
            /// The index is a column's position as given by GetColumnIndexByVariable; an index
            /// outside the array throws.
            /// </summary>
            public string this[int i]
            {
                get
                {
                    return values[i];
                }
                set
                {
                    values[i] = value;
                }
            }
        }
    }
}

// Stand-in for Microsoft Excel, a host program that this machine lacks. It is not Excel: it holds
// only the members that LoggingUnitUtility.Data.ExcelFile reaches through reflection, keeps the
// cells in memory, and saves a workbook as plain text: a "[sheet name]" line per sheet, then the
// sheet's rows with their cells separated by tabs. Open reads that text back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace ExcelStandIn
{
    /// <summary>
    /// Stands for Excel.Application.
    /// </summary>
    [ProgId("Excel.Application")]
    public class Application
    {
        /// <summary>
        /// DisplayAlerts is only stored in this stub and changes nothing, whereas in Excel setting
        /// it to false suppresses its prompts and alerts.
        /// </summary>
        public bool DisplayAlerts { get; set; } = true;

        public Workbooks Workbooks { get; } = new Workbooks();

        private bool _quit;

        public void Quit()
        {
            if (_quit)
            {
                throw new InvalidOperationException("Excel has already quit.");
            }
            _quit = true;
        }
    }

    public class Workbooks
    {
        public Workbook Add()
        {
            Workbook book = new Workbook(null);
            book.Sheets.Add();
            return book;
        }

        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            // Every optional argument is ignored, so ReadOnly and Password have no effect in this
            // stub, unlike Excel, and the file must be this stub's tab-separated text rather than
            // an Excel workbook.
            Workbook book = new Workbook(Path.GetFullPath(Filename));
            Worksheet sheet = null;
            int row = 0;
            foreach (string line in File.ReadAllLines(Filename, Encoding.UTF8))
            {
                if (line.StartsWith("[") && line.EndsWith("]") && line.IndexOf('\t') < 0)
                {
                    sheet = book.Sheets.Add(null, book.Sheets.Count > 0 ? book.Sheets[book.Sheets.Count] : null);
                    sheet.Name = line.Substring(1, line.Length - 2);
                    row = 0;
                    continue;
                }
                if (sheet == null)
                {
                    throw new IOException("Not a workbook: " + Filename);
                }
                row++;
                string[] cells = line.Split('\t');
                for (int col = 0; col < cells.Length; col++)
                {
                    if (cells[col].Length > 0)
                    {
                        sheet.SetCell(row, col + 1, cells[col]);
                    }
                }
            }
            return book;
        }
    }

    public class Workbook
    {
        private string _path;

        internal Workbook(string path)
        {
            _path = path;
            Sheets = new Sheets();
        }

        public Sheets Sheets { get; }

        public void Save()
        {
            // Save on a workbook that has never been saved throws in this stub, while Excel saves
            // it in the current folder under the name it gave the workbook.
            if (_path == null)
            {
                throw new InvalidOperationException("The workbook has no file yet: use SaveAs.");
            }
            Write(_path);
        }

        public void SaveAs(object Filename, object FileFormat = null)
        {
            // FileFormat is ignored: this stub always writes its text layout, whereas Excel saves
            // in the requested format.
            _path = Path.GetFullPath((string)Filename);
            Write(_path);
        }

        private void Write(string path)
        {
            StringBuilder text = new StringBuilder();
            foreach (Worksheet sheet in Sheets.Items)
            {
                text.Append('[').Append(sheet.Name).Append(']').Append('\n');
                sheet.WriteRows(text);
            }
            File.WriteAllText(path, text.ToString(), new UTF8Encoding(false));
        }
    }

    public class Sheets
    {
        internal List<Worksheet> Items { get; } = new List<Worksheet>();

        private int _created;

        public int Count
        {
            get { return Items.Count; }
        }

        /// <summary>
        /// A sheet by its name, ignoring case, or by its 1-based index.
        /// </summary>
        public Worksheet this[object Index]
        {
            get
            {
                if (Index is int)
                {
                    return Items[(int)Index - 1];
                }
                foreach (Worksheet sheet in Items)
                {
                    if (string.Compare(sheet.Name, (string)Index, true) == 0)
                    {
                        return sheet;
                    }
                }
                throw new ArgumentException("No sheet named " + Index);
            }
        }

        public Worksheet Add(object Before = null, object After = null)
        {
            _created++;
            Worksheet sheet = new Worksheet(this, "Sheet" + _created);
            int index = 0;
            if (After is Worksheet)
            {
                index = Items.IndexOf((Worksheet)After) + 1;
            }
            else if (Before is Worksheet)
            {
                index = Items.IndexOf((Worksheet)Before);
            }
            // With neither Before nor After, the new sheet goes first (index 0) in this stub,
            // while Excel inserts it before the active sheet.
            Items.Insert(index, sheet);
            return sheet;
        }
    }

    public class Worksheet
    {
        private readonly Sheets _sheets;

        private readonly SortedDictionary<int, SortedDictionary<int, object>> _rows = new SortedDictionary<int, SortedDictionary<int, object>>();

        internal Worksheet(Sheets sheets, string name)
        {
            _sheets = sheets;
            Name = name;
        }

        public string Name { get; set; }

        public Range Cells
        {
            // Cells spans int.MaxValue rows and columns in this stub, unlike an Excel sheet, which
            // is limited to 1,048,576 rows by 16,384 columns.
            get { return new Range(this, 1, 1, int.MaxValue, int.MaxValue); }
        }

        /// <summary>
        /// A range by an A1 address such as "B2" or "A1:C3", or between two cells.
        /// </summary>
        [IndexerName("Range")]
        public Range this[object Cell1, object Cell2 = null]
        {
            get
            {
                Range first = ToRange(Cell1);
                Range last = (Cell2 == null || Cell2 is Missing) ? first : ToRange(Cell2);
                return new Range(this, Math.Min(first.Row, last.Row), Math.Min(first.Column, last.Column),
                    Math.Max(first.LastRow, last.LastRow), Math.Max(first.LastColumn, last.LastColumn));
            }
        }

        public void Delete()
        {
            // The sheet is removed with no check here, unlike Excel, which refuses to delete a
            // workbook's last visible sheet.
            _sheets.Items.Remove(this);
        }

        internal void SetCell(int row, int column, object value)
        {
            SortedDictionary<int, object> cells;
            if (!_rows.TryGetValue(row, out cells))
            {
                cells = new SortedDictionary<int, object>();
                _rows[row] = cells;
            }
            if (value == null)
            {
                cells.Remove(column);
            }
            else
            {
                cells[column] = value;
            }
        }

        internal void WriteRows(StringBuilder text)
        {
            int row = 0;
            foreach (KeyValuePair<int, SortedDictionary<int, object>> pair in _rows)
            {
                for (row++; row < pair.Key; row++)
                {
                    text.Append('\n');
                }
                int column = 1;
                foreach (KeyValuePair<int, object> cell in pair.Value)
                {
                    for (; column < cell.Key; column++)
                    {
                        text.Append('\t');
                    }
                    text.Append(Convert.ToString(cell.Value, System.Globalization.CultureInfo.InvariantCulture));
                }
                text.Append('\n');
            }
        }

        private Range ToRange(object cell)
        {
            Range range = cell as Range;
            if (range != null)
            {
                return range;
            }
            string[] parts = ((string)cell).Split(':');
            int[] first = ParseAddress(parts[0]);
            int[] last = ParseAddress(parts[parts.Length - 1]);
            return new Range(this, first[0], first[1], last[0], last[1]);
        }

        private static int[] ParseAddress(string address)
        {
            int column = 0;
            int i = 0;
            address = address.Replace("$", string.Empty).ToUpperInvariant();
            for (; i < address.Length && char.IsLetter(address[i]); i++)
            {
                column = column * 26 + (address[i] - 'A' + 1);
            }
            int row = int.Parse(address.Substring(i));
            if (column == 0 || row < 1)
            {
                throw new ArgumentException("Not an A1 address: " + address);
            }
            return new int[] { row, column };
        }
    }

    public class Range
    {
        private readonly Worksheet _sheet;

        internal Range(Worksheet sheet, int row, int column, int lastRow, int lastColumn)
        {
            _sheet = sheet;
            Row = row;
            Column = column;
            LastRow = lastRow;
            LastColumn = lastColumn;
        }

        internal int Row { get; }

        internal int Column { get; }

        internal int LastRow { get; }

        internal int LastColumn { get; }

        /// <summary>
        /// The cell at a 1-based row and column counted from this range's first cell.
        /// </summary>
        public Range this[int RowIndex, int ColumnIndex]
        {
            get
            {
                int row = Row + RowIndex - 1;
                int column = Column + ColumnIndex - 1;
                return new Range(_sheet, row, column, row, column);
            }
        }

        /// <summary>
        /// An object[,] block from the range's first cell, or one value for every cell of the range.
        /// </summary>
        public object Value
        {
            set
            {
                object[,] values = value as object[,];
                for (int r = Row; r <= LastRow; r++)
                {
                    for (int c = Column; c <= LastColumn; c++)
                    {
                        // An array smaller than the range leaves the extra cells unchanged in this
                        // stub, while Excel fills them with #N/A.
                        if (values == null)
                        {
                            _sheet.SetCell(r, c, value);
                        }
                        else if (r - Row < values.GetLength(0) && c - Column < values.GetLength(1))
                        {
                            _sheet.SetCell(r, c, values[r - Row, c - Column]);
                        }
                    }
                }
            }
        }
    }
}

// Stand-in for Microsoft Excel and its interop assembly, which cannot be had here. It opens a
// workbook file with ExcelDataReader, answers the members that the converter calls on its first
// sheet, and saves that sheet as CSV. Cells are 1-based and a cell past the used range reads null,
// as in Excel; a closed workbook can't be read any more.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using ExcelDataReader;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat
    {
        xlCSV = 6
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1
    }

    public class Application
    {
        private readonly Workbooks m_workbooks = new Workbooks();

        public Workbooks Workbooks
        {
            get { return m_workbooks; }
        }

        public void Quit()
        {
            foreach (_Workbook workbook in m_workbooks.Opened)
                workbook.Close();
        }
    }

    public class Workbooks
    {
        internal readonly List<_Workbook> Opened = new List<_Workbook>();

        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            // Only Filename is used here; the other arguments, password and read-only flag among
            // them, are ignored, and only the first sheet is loaded. Excel, by contrast, honours
            // those arguments and opens every sheet.
            var workbook = new Workbook(ReadFirstSheet(Filename));
            Opened.Add(workbook);
            return workbook;
        }

        private static List<object[]> ReadFirstSheet(string path)
        {
            var rows = new List<object[]>();
            using (FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = Path.GetExtension(path).Equals(".csv", StringComparison.OrdinalIgnoreCase)
                ? ExcelReaderFactory.CreateCsvReader(stream)
                : ExcelReaderFactory.CreateReader(stream))
            {
                while (reader.Read())
                {
                    var row = new object[reader.FieldCount];
                    for (int i = 0; i < row.Length; i++)
                    {
                        object value = reader.GetValue(i);
                        // Excel keeps no empty text in a cell: an empty field is an empty cell.
                        row[i] = value is string && ((string)value).Length == 0 ? null : value;
                    }
                    rows.Add(row);
                }
            }
            return rows;
        }
    }

    public class _Workbook
    {
        private readonly Sheets m_sheets;
        internal bool Closed;

        internal _Workbook(List<object[]> cells)
        {
            m_sheets = new Sheets(new _Worksheet(this, cells));
        }

        public Sheets Sheets
        {
            get { return m_sheets; }
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            // SaveChanges and Filename are ignored and nothing is saved, unlike Excel, which saves
            // the workbook on close when SaveChanges is true.
            Closed = true;
        }

        /// <summary>
        /// Saves the first sheet's used rows as CSV to exactly the path given.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            _Worksheet sheet = (_Worksheet)m_sheets[1];
            sheet.CheckOpen();
            if (!XlFileFormat.xlCSV.Equals(FileFormat))
                throw new NotSupportedException("This stand-in saves CSV only.");

            var text = new StringBuilder();
            for (int row = 1; row <= sheet.UsedRows; row++)
            {
                for (int column = 1; column <= sheet.UsedColumns; column++)
                {
                    if (column > 1)
                        text.Append(',');
                    string field = Convert.ToString(sheet.CellValue(row, column), CultureInfo.InvariantCulture);
                    if (field.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
                        field = "\"" + field.Replace("\"", "\"\"") + "\"";
                    text.Append(field);
                }
                text.Append("\r\n");
            }
            File.WriteAllText((string)Filename, text.ToString());
        }
    }

    public class Workbook : _Workbook
    {
        internal Workbook(List<object[]> cells) : base(cells)
        {
        }
    }

    public class Sheets
    {
        private readonly _Worksheet[] m_sheets;

        internal Sheets(params _Worksheet[] sheets)
        {
            m_sheets = sheets;
        }

        public object this[object Index]
        {
            // Only a number works as the index here. Excel also accepts a sheet's name, which in
            // this stub fails in Convert.ToInt32.
            get { return m_sheets[Convert.ToInt32(Index) - 1]; }
        }
    }

    public class _Worksheet
    {
        private readonly _Workbook m_workbook;
        private readonly List<object[]> m_cells;
        internal readonly int UsedRows;
        internal readonly int UsedColumns;

        internal _Worksheet(_Workbook workbook, List<object[]> cells)
        {
            m_workbook = workbook;
            m_cells = cells;
            for (int row = 0; row < cells.Count; row++)
            {
                for (int column = 0; column < cells[row].Length; column++)
                {
                    if (cells[row][column] != null)
                    {
                        UsedRows = row + 1;
                        UsedColumns = Math.Max(UsedColumns, column + 1);
                    }
                }
            }
        }

        /// <summary>
        /// From row 1 to the last used row and column.
        /// </summary>
        public Range UsedRange
        {
            // Excel's UsedRange starts at the first used cell and can take in formatted empty
            // cells. Here it always starts at A1 and counts only cells that hold a value.
            get { return new Range(this, 1, 1, UsedRows, UsedColumns, RangeCount.Cells); }
        }

        public Range Cells
        {
            get { return new Range(this, 1, 1, int.MaxValue, int.MaxValue, RangeCount.Cells); }
        }

        public Range Columns
        {
            // Columns.Count gives int.MaxValue here, whereas an Excel .xlsx sheet has 16,384
            // columns.
            get { return new Range(this, 1, 1, int.MaxValue, int.MaxValue, RangeCount.Columns); }
        }

        internal void CheckOpen()
        {
            if (m_workbook.Closed)
                throw new InvalidComObjectException("The workbook has been closed.");
        }

        internal object CellValue(int row, int column)
        {
            CheckOpen();
            if (row < 1 || column < 1 || row > m_cells.Count || column > m_cells[row - 1].Length)
                return null;
            return m_cells[row - 1][column - 1];
        }
    }

    internal enum RangeCount
    {
        Cells,
        Rows,
        Columns
    }

    public class Range
    {
        private readonly _Worksheet m_sheet;
        private readonly int m_row;
        private readonly int m_column;
        private readonly int m_rows;
        private readonly int m_columns;
        private readonly RangeCount m_countBy;

        internal Range(_Worksheet sheet, int row, int column, int rows, int columns, RangeCount countBy)
        {
            m_sheet = sheet;
            m_row = row;
            m_column = column;
            m_rows = rows;
            m_columns = columns;
            m_countBy = countBy;
        }

        public Range Rows
        {
            get { return new Range(m_sheet, m_row, m_column, m_rows, m_columns, RangeCount.Rows); }
        }

        public Range Columns
        {
            get { return new Range(m_sheet, m_row, m_column, m_rows, m_columns, RangeCount.Columns); }
        }

        public Range Cells
        {
            get { return new Range(m_sheet, m_row, m_column, m_rows, m_columns, RangeCount.Cells); }
        }

        public int Count
        {
            get
            {
                m_sheet.CheckOpen();
                if (m_countBy == RangeCount.Rows)
                    return m_rows;
                if (m_countBy == RangeCount.Columns)
                    return m_columns;
                return m_rows * m_columns;
            }
        }

        /// <summary>
        /// The cell at the given 1-based row and column, counted from this range's top left cell.
        /// </summary>
        public Range this[object RowIndex, object ColumnIndex]
        {
            get
            {
                return new Range(m_sheet, m_row + Convert.ToInt32(RowIndex) - 1, m_column + Convert.ToInt32(ColumnIndex) - 1, 1, 1, RangeCount.Cells);
            }
        }

        /// <summary>
        /// The top left cell's value: text, a number, a truth value or a date; null when empty.
        /// </summary>
        public object Value
        {
            get { return m_sheet.CellValue(m_row, m_column); }
        }

        /// <summary>
        /// As Value, but a date comes as its serial number, as in Excel.
        /// </summary>
        public object Value2
        {
            get
            {
                object value = Value;
                return value is DateTime ? (object)((DateTime)value).ToOADate() : value;
            }
        }
    }
}

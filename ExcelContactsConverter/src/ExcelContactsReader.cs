/*
 * Reads the first worksheet of a spreadsheet file into a DataTable of strings through Excel COM
 * interop. ReadExcel starts the application, opens the workbook, takes the sheet's used range,
 * makes table columns from its first row, then copies each later row's cells as text. The COM
 * objects sit in instance fields only during a call; a finally block closes, releases and nulls
 * them, so each call starts fresh. Header texts pile up in lstExcelItems across calls, since
 * nothing clears it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;
using System.Runtime.CompilerServices;
using DataTable = System.Data.DataTable;

namespace ExcelContactsConverter
{
    public class ExcelContactsReader
    {
        private _Worksheet excelWorksheet = null;
        private Application excelApp = null;
        private Workbook excelWorkbook = null;
        private Range excelRange = null;
        private int rowCounter;
        /// <summary>
        /// Data rows of the last read, the used range's row count minus the header row; 101 used
        /// rows give 100.
        /// </summary>
        private int TotalItemCount = 0;
        private List<string> lstExcelItems = new List<string>();
       

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable ReadExcel(string p_filePath)
        {
            DataTable dt = null;
            DataRow row;
            int percentage = 0;
            // Sheet rows 2 to the last row of the used range are read.
            int rowCount = 0;
            try
            {
                dt = new DataTable();
                // Creates the COM application from a class id and casts it to the interop
                // Application type.
                excelApp = (Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                // Every optional parameter of Open is passed as Type.Missing, so the library's
                // defaults apply.
                excelWorkbook = excelApp.Workbooks.Open(p_filePath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // Sheets is 1-based, so index 1 is the first sheet.
                excelWorksheet = (_Worksheet)excelWorkbook.Sheets[1];
                // Cells on a range are indexed from the range's top-left cell, so row 1 here is
                // the range's first row even when the used range starts below A1.
                excelRange = excelWorksheet.UsedRange;
                rowCount = excelRange.Rows.Count;
                TotalItemCount = rowCount - 1;
                int colCount = excelRange.Columns.Count;
                // The sheet columns that have a table column, in order.
                var tableColumns = new List<int>();
                try
                {
                    for (int col = 1; col <= colCount; col++)
                    {
                        try
                        {
                            // An empty header cell has a null Value2, so ToString throws; a header
                            // repeating an existing column name makes Add throw. Either way the
                            // inner catch skips the column and it never reaches tableColumns.
                            dt.Columns.Add(excelRange.Cells[1, col].Value2.ToString());
                            tableColumns.Add(col);
                            if (excelRange.Cells[1, col].Value2.ToString() != null)
                            {
                                lstExcelItems.Add(excelRange.Cells[1, col].Value2.ToString());
                            }
                        }
                        catch (Exception exInner)
                        {
                        }
                    }
                }
                catch (Exception e1) { }
                for (int rw = 2; rw <= rowCount; rw++)
                {
                    // NewRow gives a detached row with the table's schema; it joins the table only
                    // at Rows.Add.
                    row = dt.NewRow();
                    rowCounter = 0;
                    // rowCounter advances only after a value is stored, so values fill the table's
                    // columns in order; a column without a table column is passed over.
                    foreach (int col in tableColumns)
                    {
                        try
                        {
                            // Empty cells are stored as empty strings, so no field is left as
                            // DBNull.
                            if (excelRange.Cells[rw, col] != null && excelRange.Cells[rw, col].Value2 != null)
                            {
                                row[rowCounter] = excelRange.Cells[rw, col].Value2.ToString();
                            }
                            else
                            {
                                row[rowCounter] = "";
                            }
                            rowCounter++;
                        }
                        catch (Exception e2)
                        {
                        }
                    }
                    // This runs before the row is added. On sheet row 51 of 101 used rows, 49
                    // rows are in the table, so the result is 49 * 100 / 101 = 48.
                    int tempPercentage = CalculatePercentComplete(rowCount, dt.Rows.Count);
                    if (percentage < tempPercentage)
                    {
                        percentage = tempPercentage;
                    }
                    dt.Rows.Add(row);
                }
            }
            finally
            {
                // The table holds what was read, so the spreadsheet is closed and released before
                // returning, after a failure too.
                if (excelWorkbook != null) excelWorkbook.Close(0, Type.Missing, Type.Missing);
                if (excelApp != null) excelApp.Quit();
                // Range, sheet and workbook are released before the application that owns them.
                foreach (object comObject in new object[] { excelRange, excelWorksheet, excelWorkbook, excelApp })
                    if (comObject != null) Marshal.ReleaseComObject(comObject);
                excelRange = null;
                excelWorksheet = null;
                excelWorkbook = null;
                excelApp = null;
            }
            return dt;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int CalculatePercentComplete(int rowCount, int count)
        {
            // Integer division truncates toward zero: count 3 with rowCount 7 gives 300 / 7 = 42.
            return ((count * 100) / rowCount);

        }
        /// <summary>
        /// Sets the COM fields to the same nulls their initializers already give.
        /// </summary>
        public ExcelContactsReader()
        {
            excelWorksheet = null;
            excelApp = null;
            excelWorkbook = null;
            excelRange = null;
        }

    }
}

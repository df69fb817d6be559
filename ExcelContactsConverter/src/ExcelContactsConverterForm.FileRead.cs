/*
 * Loads the first worksheet of the workbook named in the source path box into a DataTable of
 * strings, on a background worker. It first releases any Excel COM objects left from an earlier
 * load, then opens a new Excel instance. Row 1 supplies the column headers, which are also added
 * to the CSV parameter map, and each later row is copied cell by cell. Progress is reported as
 * rows are added, and the finished table is copied into dtResults on the UI thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Application = Microsoft.Office.Interop.Excel.Application;
using DataTable = System.Data.DataTable;
using Point = System.Drawing.Point;
using WriterCommon = TORTEZA.Writer.SysWriterCommon;

namespace ExcelContactsConverter
{
    public partial class ExcelContactsConverterForm : Form
    {
        /// <summary>
        /// Assigned only inside the Invoke at the end of a successful read, so it is always written
        /// on the UI thread.
        /// </summary>
        private DataTable dtResults;
		
		private void backgroundWorkerFileRead_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // A positive count means an earlier read left Excel objects open, and they are
                // released before a new instance is created. Failures here are swallowed so the
                // new load still runs.
                if (TotalItemCount > 0)
                {
                    // Forcing a collection and waiting for finalizers before the explicit releases
                    // clears wrapper objects that may still hold COM references.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Marshal.ReleaseComObject(excelRange);
                    Marshal.ReleaseComObject(excelWorksheet);
                    ((_Workbook)excelWorkbook).Close(0, Type.Missing, Type.Missing);
                    Marshal.ReleaseComObject(excelWorkbook);
                    excelApp.Quit();
                    Marshal.ReleaseComObject(excelApp);
                }
            }
            catch (Exception)
            {
            }

            try
            {
                var dt = new DataTable();

                excelApp = new Application();
                excelWorkbook = excelApp.Workbooks.Open(textBoxSourcePath.Text, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                excelWorksheet = (_Worksheet)excelWorkbook.Sheets[1];
                excelRange = excelWorksheet.UsedRange;

                var nRows = excelRange.Rows.Count;
                // Row 1 is the header, so only the rows after it are counted. For example, a used
                // range of 11 rows gives 10 items.
                TotalItemCount = nRows - 1;

                var nCols = excelRange.Columns.Count;
                // The sheet columns that have a DataTable column, in order.
                var tableColumns = new List<int>();
                try
                {
                    for (var column = 1; column <= nCols; column++)
                        try
                        {
                            // A blank header makes Value2 null, so ToString throws. A repeated
                            // name makes Columns.Add throw. In both cases the column gets no
                            // DataTable column and no entry in tableColumns.
                            string columnString = excelRange.Cells[1, column].Value2.ToString();
                            dt.Columns.Add(columnString);
                            tableColumns.Add(column);
                            if (columnString != null)
                            {
                                lstExcelItems.Add(columnString);
                                m_CSVPARAM.Add(columnString, columnString);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    // All collected headers go into one CSV entry stored under the key CONTACT.
                    var csv_param = new WriterCommon.CSVParams
                    {
                        csv_file_name = "Contact.csv",
                        properties = m_CSVPARAM
                    };
                    m_CSVheader_content.Add("CONTACT", csv_param);
                }
                catch (Exception)
                {
                }
                var percentComplete = 0;
                // Data starts at row 2 because row 1 held the headers.
                for (var rowNumber = 2; rowNumber <= nRows; rowNumber++)
                {
                    var row = dt.NewRow();
                    // rowCounter indexes the DataTable columns and only advances after a cell is
                    // written. Skipped header columns do not take a slot.
                    rowCounter = 0;
                    foreach (var column in tableColumns)
                        try
                        {
                            // Empty cells are stored as empty strings, so every table column in
                            // the row gets a value.
                            if (excelRange.Cells[rowNumber, column] != null && excelRange.Cells[rowNumber, column].Value2 != null)
                            {
                                row[rowCounter] = excelRange.Cells[rowNumber, column].Value2.ToString();
                            }
                            else
                            {
                                row[rowCounter] = "";
                            }

                            rowCounter++;
                        }
                        catch (Exception)
                        {
                        }
                    // The percentage is based on rows added before this one. It is reported only
                    // when it rises, which keeps ReportProgress calls down to at most one per
                    // percent.
                    var intCompleted = CalculatePercentComplete(nRows, dt.Rows.Count);
                    if (percentComplete < intCompleted)
                    {
                        percentComplete = intCompleted;
                        backgroundWorkerFileRead.ReportProgress(intCompleted);
                    }
                    dt.Rows.Add(row);
                }
                // Copying inside Invoke keeps the worker's own table off the UI thread.
                Invoke(new MethodInvoker(() =>
                {
                    dtResults = dt.Copy();
                }));
                // A final 100 is sent because the last value in the loop is computed before the
                // final row is added.
                backgroundWorkerFileRead.ReportProgress(100);
            }
            catch (Exception ex)
            {
                // Any failure while opening or reading is logged with its stack trace, and
                // dtResults keeps its previous value.
                m_objLogFile.Error("Excel Contacts Converter -> backgroundWorkerFileRead_DoWork()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }
    }
}

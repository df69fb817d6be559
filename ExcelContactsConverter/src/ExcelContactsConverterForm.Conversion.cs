/*
 * Reads contacts from an Excel worksheet, one contact per row, and hands each one to a writer for
 * the chosen export format, while keeping the form's progress bar and grid up to date. Row 1 holds
 * the headers. For each data cell, getOutlookProp looks up the column's header in
 * dicMapPropertyValue to get a contact property name. ExportSettings copies the cell text into
 * that property of a new ContactItem and passes the finished item to StartConversion.
 * StartConversion sends the item on through ProcessContact, first setting up a writer or calling
 * ExportToCSV when no writer object exists yet. excelWorksheet, dicMapPropertyValue and
 * m_objExportInfo are shared state and must be set before ExportSettings runs; m_isStopProcess and
 * m_IsDemoVersion can end the row loop early.
 */
#region Namespace
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using System.Reflection;

using TORTEZA.Writer;
using TORTEZA.SysMessagingItems;
using TORTEZA.WriterManager;
using TORTEZA.Writer.SysWriterCommon;
using System.Linq;
using log4net;
using TORTEZA.VcardWriter;
#endregion

namespace ExcelContactsConverter
{
    /// <summary>
    /// This is collection of events happens on Form.
    /// </summary>
    public partial class ExcelContactsConverterForm : Form
    {
        /// <summary>
        /// Calculate percent complete
        /// </summary>
        /// <param name="rowCount">Number of contacts</param>
        /// <param name="count">current contact number</param>
        /// <returns>percentage</returns>
        int CalculatePercentComplete(int rowCount, int count)
        {
            // Integer division truncates. For rowCount 40 and count 10 the result is 25, and for
            // count 3 it is 7 (300 / 40). A rowCount of zero throws DivideByZeroException.
            // ExportSettings passes TotalItemCount as rowCount and the sheet row index as count,
            // and that index starts at 2.
            return (count * 100) / rowCount;
        }

        /// <summary>
        /// This function helps n track how much contacts has been converted.
        /// </summary>
        /// <param name="sender">sender is any object or control</param>
        /// <param name="e">e is ProgressChangedEventArgs.</param>
        private void backgroundWorkerFileRead_ProgressChanged(
                object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            try
            {
                // ProgressBar.Value throws ArgumentOutOfRangeException for a value outside
                // Minimum..Maximum. That case ends up in the catch below and is only logged, so
                // the bar keeps its previous value.
                progressBarFileRead.Value = e.ProgressPercentage;
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failed bar update never ends the
                // worker's run.
                m_objLogFile.Error("Excel Contacts Converter-> backgroundWorkerFileRead_ProgressChanged()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Runs when backgroundWorkerFileRead finishes. Because e is never read, the grid is
        /// refreshed in the same way after success, after an error, or after cancellation.
        /// </summary>
        private void backgroundWorkerFileRead_RunWorkerCompleted(
                    object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Invoke runs enableButtonsAfterExport synchronously on the thread that owns the
                // form's handle. The grid, the label and the buttons must all be touched on that
                // thread.
                Invoke(new MethodInvoker(enableButtonsAfterExport));
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel Contacts Converter -> backgroundWorkerFileRead_RunWorkerCompleted()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Shows the spreadsheet that was read in place of the placeholder columns, with the number
        /// of contacts, and leaves the wizard ready for Next.
        /// </summary>
        private void enableButtonsAfterExport()
        {
            try
            {
                progressBarFileRead.Visible = false;
                dataGridView1.Rows.Clear();
                // Columns are cleared before binding so that the grid builds its columns from
                // dtResults alone, with no leftover columns beside them.
                dataGridView1.Columns.Clear();
                dataGridView1.DataSource = dtResults;
                // TotalItemCount is shown as it stands; it is not recounted from dtResults here.
                lblRowCount.Text = "Total contacts: " + TotalItemCount;
                lblRowCount.Visible = true;
                // Enabling Next is the last step. If any step above throws, the catch skips it and
                // Next stays as it was.
                btnNext.Enabled = true;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel Contacts Converter -> enableButtonsAfterExport()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }
        /// <summary>
        /// Method of process to export the contact items
        /// </summary>
        private void ExportSettings()
        {
            ContactItem objContactItem = null;
            // Holds the last percentage sent to backgroundWorkerExport, so the reported value only
            // ever rises.
            int percent = 0;
            string outlookProp = null;
            string strValue = null;
            // This one variable is shared by every cell, which is why it is reset before each read
            // below.
            string excelColumnValue = string.Empty;
            try
            {
                // UsedRange covers the block of cells Excel counts as used. Its Rows.Count and
                // Columns.Count bound both loops, and each loop condition reads them again on
                // every pass.
                Microsoft.Office.Interop.Excel.Range xlRangeWorkSheet = excelWorksheet.UsedRange;
                //Reading contacts from rows. and adding contacts
                // to contact item implementing IContact Interface.
                //Please note reading of excel should start from row number 2 and column number 1.
                //Because row 1 consist of Property Name (Outlook Profile).
                for (int rowCount = 2; rowCount <= xlRangeWorkSheet.Rows.Count; rowCount++)
                {
                    // A new item is created before the demo and stop checks, so on either break it
                    // is dropped without being converted. In demo mode the break comes at row 27,
                    // which means rows 2 to 26, 25 contacts in all, are converted. The stop flag
                    // is only checked here, so a row that has already started is always finished.
                    objContactItem = new ContactItem();
                    //In DEMO only a limited number of contacts is converted.
                    if (m_IsDemoVersion && (rowCount == 27))
                        break;

                    //condition where user press stop button.
                    if (m_isStopProcess)
                        break;

                    //column reading loop
                    for (int columnCount = 1; columnCount <= xlRangeWorkSheet.Columns.Count; columnCount++)
                    {
                        // The header of this column is read again for every row. A column whose
                        // header has no mapping is skipped, and its cell is never read.
                        if (getOutlookProp(out outlookProp, columnCount))
                        {
                            //Added block is for avoiding unprocessed cast while converting excel value to string.
                            try
                            {
                                // Resetting first matters. If the read below throws, as it does
                                // for an empty cell whose Value is null, the value stays empty
                                // instead of keeping the previous cell's text.
                                excelColumnValue = "";
                                // Value gives the cell's typed content, and ToString turns numbers
                                // and dates into text under the current culture before they are
                                // stored.
                                excelColumnValue = (excelWorksheet.Cells[rowCount, columnCount] as Range).Value.ToString();

                            }
                            catch (Exception)
                            {

                            }
                            // Copies the text into the ContactItem property named by the header's
                            // mapping. Columns are read left to right, so when two columns map to
                            // the same property, the one further right wins. A property name with
                            // no case here is ignored.
                            switch (outlookProp)
                            {
                                case "FullName":
                                    objContactItem.FullName = excelColumnValue;
                                    break;
                                case "EmailAddress":
                                    // When bl_AllowEmptyEmailAddress is set, both branches assign,
                                    // so any value is stored, including an empty one. Otherwise
                                    // only a non-empty value is stored, and an empty cell leaves
                                    // Email1Address as the new item has it.
                                    if (this.bl_AllowEmptyEmailAddress)
                                    {
                                        if (string.IsNullOrEmpty(excelColumnValue))
                                            objContactItem.Email1Address = excelColumnValue;
                                        else if (!string.IsNullOrEmpty(excelColumnValue))
                                            objContactItem.Email1Address = excelColumnValue;
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrEmpty(excelColumnValue))
                                            objContactItem.Email1Address = excelColumnValue;
                                    }
                                    break;
                                case "EmailAddress2":
                                    // Same rule as EmailAddress, applied to Email2Address.
                                    if (this.bl_AllowEmptyEmailAddress)
                                    {
                                        if (string.IsNullOrEmpty(excelColumnValue))
                                            objContactItem.Email2Address = excelColumnValue;
                                        else if (!string.IsNullOrEmpty(excelColumnValue))
                                            objContactItem.Email2Address = excelColumnValue;
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrEmpty(excelColumnValue))
                                            objContactItem.Email2Address = excelColumnValue;
                                    }
                                    break;
                                case "EmailAddress3":
                                    // Same rule as EmailAddress, applied to Email3Address.
                                    if (this.bl_AllowEmptyEmailAddress)
                                    {
                                        if (string.IsNullOrEmpty(excelColumnValue))
                                            objContactItem.Email3Address = excelColumnValue;
                                        else if (!string.IsNullOrEmpty(excelColumnValue))
                                            objContactItem.Email3Address = excelColumnValue;
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrEmpty(excelColumnValue))
                                            objContactItem.Email3Address = excelColumnValue;
                                    }
                                    break;
                                case "FirstName":
                                    objContactItem.FirstName = excelColumnValue;
                                    break;
                                case "LastName":
                                    objContactItem.LastName = excelColumnValue;
                                    break;
                                case "NickName":
                                    objContactItem.NickName = excelColumnValue;
                                    break;
                                case "OtherAddress":
                                    objContactItem.OtherAddress = excelColumnValue;
                                    break;
                                case "JobTitle":
                                    objContactItem.JobTitle = excelColumnValue;
                                    break;
                                case "Company":
                                    objContactItem.CompanyName = excelColumnValue;
                                    break;
                                case "Birthday":
                                    try
                                    {
                                        // Convert.ToDateTime parses the text with the current
                                        // culture. Empty or unparseable text throws
                                        // FormatException, which is swallowed, so Birthday keeps
                                        // the value the new item has.
                                        objContactItem.Birthday = Convert.ToDateTime(excelColumnValue);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    break;
                                // Both of these property names fill BusinessAddress.
                                case "BuinessAddress":
                                case "BusinessAddress":
                                    objContactItem.BusinessAddress = excelColumnValue;
                                    break;
                                case "BusinessAddressCity":
                                    objContactItem.BusinessAddressCity = excelColumnValue;
                                    break;
                                case "BusinessAddressCountry":
                                    objContactItem.BusinessAddressCountry = excelColumnValue;
                                    break;
                                case "BusinessAddressPostalCode":
                                    objContactItem.BusinessAddressPostalCode = excelColumnValue;
                                    break;
                                case "BusinessAddressState":
                                    objContactItem.BusinessAddressState = excelColumnValue;
                                    break;
                                case "BusinessAddressStreet":
                                    objContactItem.BusinessAddressStreet = excelColumnValue;
                                    break;
                                case "BusinessFaxNumber":
                                    objContactItem.BusinessFaxNumber = excelColumnValue;
                                    break;
                                case "BusinessHomePage":
                                    objContactItem.BusinessHomePage = excelColumnValue;
                                    break;
                                case "BusinessTelephoneNumber":
                                    objContactItem.BusinessTelephoneNumber = excelColumnValue;
                                    break;
                                case "BusinessTelephoneNumber2":
                                    objContactItem.Business2TelephoneNumber = excelColumnValue;
                                    break;
                                case "Department":
                                    objContactItem.Department = excelColumnValue;
                                    break;
                                case "EmailDisplayName":
                                    objContactItem.Email1DisplayName = excelColumnValue;
                                    break;
                                case "Gender":
                                    int genderValue = 0;
                                    try
                                    {
                                        // The comparison ignores case through ToLower, so "Female"
                                        // gives 1 and "MALE" gives 2. Anything else, including an
                                        // empty cell, gives 0.
                                        if (excelColumnValue.ToLower() == "female")
                                            genderValue = 1;
                                        else if (excelColumnValue.ToLower() == "male")
                                            genderValue = 2;
                                        else
                                            genderValue = 0;
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    objContactItem.Gender = genderValue;
                                    break;
                                case "Hobby":
                                    objContactItem.Hobby = excelColumnValue;
                                    break;
                                case "HomeAddress":
                                    objContactItem.HomeAddress = excelColumnValue;
                                    break;
                                case "HomeAddressCity":
                                    objContactItem.HomeAddressCity = excelColumnValue;
                                    break;
                                case "HomeAddressCountry":
                                    objContactItem.HomeAddressCountry = excelColumnValue;
                                    break;
                                case "HomeAddressPostalCode":
                                    objContactItem.HomeAddressPostalCode = excelColumnValue;
                                    break;
                                case "HomeAddressState":
                                    objContactItem.HomeAddressState = excelColumnValue;
                                    break;
                                case "HomeAddressStreet":
                                    objContactItem.HomeAddressStreet = excelColumnValue;
                                    break;
                                case "HomeFaxNumber":
                                    objContactItem.HomeFaxNumber = excelColumnValue;
                                    break;
                                case "HomeTelephoneNumber":
                                    objContactItem.HomeTelephoneNumber = excelColumnValue;
                                    break;
                                case "HomeTelephoneNumber2":
                                    objContactItem.Home2TelephoneNumber = excelColumnValue;
                                    break;
                                case "IMAddress":
                                    objContactItem.IMAddress = excelColumnValue;
                                    break;
                                case "Initials":
                                    objContactItem.Initials = excelColumnValue;
                                    break;
                                case "ISDNNumber":
                                    objContactItem.ISDNNumber = excelColumnValue;
                                    break;
                                case "MailingAddress":
                                    objContactItem.MailingAddress = excelColumnValue;
                                    break;
                                case "MiddleName":
                                    objContactItem.MiddleName = excelColumnValue;
                                    break;
                                case "MobileNumber":
                                    objContactItem.MobileTelephoneNumber = excelColumnValue;
                                    break;
                                case "Profession":
                                    objContactItem.Profession = excelColumnValue;
                                    break;
                                case "TelexNumber":
                                    objContactItem.TelexNumber = excelColumnValue;
                                    break;
                                // Prefix and Title both fill Title. If a sheet has both, the
                                // column further right wins.
                                case "Prefix":
                                case "Title":
                                    objContactItem.Title = excelColumnValue;
                                    break;
                                case "WebPage":
                                    objContactItem.WebPage = excelColumnValue;
                                    break;
                                case "Categories":
                                    objContactItem.Categories = excelColumnValue;
                                    break;
                                case "OtherAddressCity":
                                    objContactItem.OtherAddressCity = excelColumnValue;
                                    break;
                                case "OtherAddressCountry":
                                    objContactItem.OtherAddressCountry = excelColumnValue;
                                    break;
                                // OtherAddressZip, OtherAddressPostalCode and, further down,
                                // OtherPostalCode all fill OtherAddressPostalCode.
                                case "OtherAddressZip":
                                case "OtherAddressPostalCode":
                                    objContactItem.OtherAddressPostalCode = excelColumnValue;
                                    break;
                                case "OtherAddressState":
                                    objContactItem.OtherAddressState = excelColumnValue;
                                    break;
                                case "OtherAddressStreet":
                                    objContactItem.OtherAddressStreet = excelColumnValue;
                                    break;
                                case "OtherFaxNumber":
                                    objContactItem.OtherFaxNumber = excelColumnValue;
                                    break;
                                case "OtherTelephoneNumber":
                                    objContactItem.OtherTelephoneNumber = excelColumnValue;
                                    break;
                                case "Suffix":
                                    objContactItem.Suffix = excelColumnValue;
                                    break;
                                case "Notes":
                                    objContactItem.Notes = excelColumnValue;
                                    // Body gets the same text whenever Notes reads back as
                                    // non-null after the assignment.
                                    if (objContactItem.Notes != null)
                                    {
                                        objContactItem.Body = excelColumnValue;
                                    }
                                    break;
                                case "ManagerName":
                                    objContactItem.ManagerName = excelColumnValue;
                                    break;
                                case "AssistantName":
                                    objContactItem.AssistantName = excelColumnValue;
                                    break;
                                case "RadioNumber":
                                    objContactItem.RadioTelephoneNumber = excelColumnValue;
                                    break;
                                // This label contains spaces and a slash, so the mapped property
                                // name must match it character for character.
                                case "Spouse / Partner Name":
                                    objContactItem.Spouse = excelColumnValue;
                                    break;
                                case "Anniversary":
                                    try
                                    {
                                        // As Birthday: a value that does not parse as a date is
                                        // ignored.
                                        objContactItem.Anniversary = Convert.ToDateTime(excelColumnValue);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    break;
                                case "PrimaryNumber":
                                    objContactItem.PrimaryTelephoneNumber = excelColumnValue;
                                    break;
                                case "CallBackNumber":
                                    objContactItem.CallbackTelephoneNumber = excelColumnValue;
                                    break;
                                case "OtherPostalCode":
                                    objContactItem.OtherAddressPostalCode = excelColumnValue;
                                    break;
                                case "CompanyTelephoneNumber":
                                    objContactItem.CompanyMainTelephoneNumber = excelColumnValue;
                                    break;
                                case "AssistantNumber":
                                    objContactItem.AssistantTelephoneNumber = excelColumnValue;
                                    break;
                                case "CarNumber":
                                    objContactItem.CarTelephoneNumber = excelColumnValue;
                                    break;
                                case "PageNumber":
                                    objContactItem.PagerNumber = excelColumnValue;
                                    break;
                                case "TTY/TTDNumber":
                                    objContactItem.TTYTDDTelephoneNumber = excelColumnValue;
                                    break;
                                // Property names without a case are skipped silently, and nothing
                                // is logged.
                                default:
                                    break;
                            }
                        }
                    }
                    // Every row that gets this far is passed on, even one where no column matched
                    // and the item is blank. StartConversion logs its own errors and does not
                    // rethrow them, so one failing contact does not end the loop.
                    StartConversion(objContactItem);
                    // Standard CSV is saved whole by Excel at the first row, so no row follows.
                    if (m_objExportInfo.ExpAs == ExportAS.CSV)
                        break;
                    //Calculating percentage for progressbar increment.
                    int progressPercentage = CalculatePercentComplete(TotalItemCount, rowCount);
                    // Only a higher percentage is reported, so rows that truncate to the same
                    // value cause a single ReportProgress call. With TotalItemCount 200, rows 2
                    // and 3 both give 1 and only row 2 reports; row 4 gives 2.
                    if (percent < progressPercentage)
                    {
                        percent = progressPercentage;
                        backgroundWorkerExport.ReportProgress(progressPercentage);
                    }
                }
                // 100 is reported however the loop ends: after the last row, at the demo limit, on
                // stop, or at the CSV break.
                backgroundWorkerExport.ReportProgress(100);
            }
            catch (System.Exception ex)
            {
                m_objLogFile.Error("Excel Contacts Converter  -> ExportSettings()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
                // For CSV the bar is still brought to 100 before the exception leaves this method.
                if (this.m_objExportInfo.ExpAs == ExportAS.CSV)
                    backgroundWorkerExport.ReportProgress(100);
                // A bare throw rethrows the same exception with its stack trace intact, so the
                // caller sees the failure after it has been logged here.
                throw;
            }
        }

        /// <summary>
        /// This method helps to map excel columns to outlook contact properties.
        /// </summary>
        /// <param name="outlookProp">outlookProp is string that is outlook contact property.</param>
        /// <param name="columnCount">columnCount is integer that is column number in excel file</param>
        /// <returns>returns true if valid map is present in stored data of outlook contact properties
        ///  else returns false.</returns>
        private bool getOutlookProp(out string outlookProp, int columnCount)
        {
            // Set up front so the out parameter has a value on every path, including the catch.
            outlookProp = null;
            bool returnValue = false;
            try
            {   //excel column value
                Microsoft.Office.Interop.Excel.Range xlRangeWorksheet = excelWorksheet.Columns;
                // The Columns range starts at A1, so Cells[1, columnCount] is the header cell in
                // row 1 of this column.
                Microsoft.Office.Interop.Excel.Range xlRange = xlRangeWorksheet.Cells[1, columnCount] as Range;
                // An empty header cell has a null Value2, so ToString throws. The catch logs the
                // error and the method returns false. Because headers are read per cell, this is
                // logged once for every data row.
                string columnValue = xlRange.Value2.ToString();
                if (!string.IsNullOrEmpty(columnValue))
                    dicMapPropertyValue.TryGetValue(columnValue, out outlookProp);

                // Returns true only for a mapping to a non-empty name, so an entry whose value is
                // empty counts the same as no entry.
                if (string.IsNullOrEmpty(outlookProp))
                    returnValue = false;
                else
                    returnValue = true;

            }
            catch (System.Exception ex)
            {
                m_objLogFile.Error("Excel Contacts Converter -> getOutlookProp()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
            return returnValue;
        }

        /// <summary>
        /// This function is responsible for process of collected contact items.
        /// </summary>
        /// <param name="p_contactItem"></param>
        public void StartConversion(ContactItem p_contactItem)
        {
            string className = "";
            string AssemblyName = "";
            string destPath = "";
            try
            {
                // Once m_IWriterObj is set, each contact goes straight to ProcessContact. The PST
                // test and the general branch below do the same thing.
                if ((m_IWriterObj != null) && (m_objExportInfo.ExpAs == ExportAS.PST))
                {
                    ProcessContact(p_contactItem);
                }
                else if (m_IWriterObj != null)
                {
                    ProcessContact(p_contactItem);
                }
                else
                {
                    // Without a writer object, WriterInfo runs before m_objExportInfo.WriterName
                    // is tested.
                    WriterInfo();
                    string path = null;

                    if (m_objExportInfo.WriterName == WriterNames.CSVWriter)
                    {
                        // On this path ExportToCSV is called and ProcessContact is not, so this
                        // contact item is not handed to a writer here.
                        ExportToCSV();
                    }
                    else
                    {
                        // The writer's class and assembly names come from the writer XML file. The
                        // assembly is then looked for beside the running program. For example,
                        // with the program in C:\App and AssemblyName W.dll, destPath is
                        // C:\App\W.dll.
                        GetClassNameFromWriterXMLFile(m_objExportInfo.WriterName, out className, out AssemblyName, "");
                        destPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + AssemblyName;
                        //Calling writer manager to create the object instance of respective writer
                        WriterManager writerMgrObj = new WriterManager();
                        CreateWriterParams createWriterParamObj = new CreateWriterParams();
                        object[] Params = new object[1];

                        // A new PST file is made in the destination folder; an existing PST file is
                        // the destination path itself. Other formats use the destination path
                        // directly.
                        if (m_objExportInfo.ExpAs == ExportAS.PST && m_singleFileForAllContacts)
                            path = MessageClass.destinationpath + "\\PrinoVexContact";
                        else
                            path = MessageClass.destinationpath;

                        // The path chosen above goes to the writer through CreateWriterParams,
                        // which is the one entry in Params.
                        createWriterParamObj.p_strPath = path;

                        // Which mode is used in each case: one file for all contacts in a format
                        // other than PST appends; PST with m_singleFileForAllContacts false
                        // appends; PST with a single file creates; any other format with
                        // m_singleFileForAllContacts false creates.
                        if (m_singleFileForAllContacts == true && m_objExportInfo.ExpAs != ExportAS.PST)
                            createWriterParamObj.objMode = Mode.Append;
                        else if (m_objExportInfo.ExpAs == ExportAS.PST && m_singleFileForAllContacts == false)
                            createWriterParamObj.objMode = Mode.Append;
                        else
                            createWriterParamObj.objMode = Mode.Create;
                        Params[0] = createWriterParamObj;

                        // ProcessContact below runs whether GetWriterObj returns true or false.
                        if (!GetWriterObj(m_objExportInfo, className, destPath, writerMgrObj, Params))
                        {
                        }
                        ProcessContact(p_contactItem);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so ExportSettings carries on with the next
                // row.
                m_objLogFile.Error("Excel Contacts Converter -> StartConversion() ", ex);
            }
        }

        /// <summary>
        /// Returns a directory path that does not exist yet, appending a counter to the given path if needed.
        /// </summary>
        /// <param name="p_dirPath">p_dirPath is the wanted directory path</param>
        /// <returns>returns a path that does not exist</returns>
        private static string CheckExistence(string p_dirPath)
        {
            // Suffixes are always added to the original path rather than stacked. If C:\out and
            // C:\out(1) both exist, the result is C:\out(2). A path that does not exist is
            // returned unchanged.
            string dirPath = p_dirPath;
            short folderCount = 1;
            // Only directories are tested, so a file with the same name does not count as taken.
            while (Directory.Exists(dirPath))
            {
                dirPath = p_dirPath + "(" + folderCount.ToString() + ")";
                folderCount++;
            }
            return dirPath;
        }
    }
}

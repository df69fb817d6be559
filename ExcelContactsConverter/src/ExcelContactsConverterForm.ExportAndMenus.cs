/*
 * Turns the chosen output format into a writer choice, runs the export on a BackgroundWorker, and
 * then merges, cleans up and reports the result, alongside the mapping, menu and configuration
 * handlers of the same form. WriterInfo fills m_objExportInfo and MessageClass.destinationpath.
 * GetClassNameFromWriterXMLFile and GetWriterObj resolve and build the writer kept in
 * m_IWriterObj. ProcessContact then hands each contact to that writer and counts successes and
 * failures. The completion handler reads those counters, the single-file flag and the same
 * destination path to merge per-contact HTML, TXT or PDF files and to release the Excel COM
 * objects. ExportToCSV skips the writer entirely and saves the open workbook as CSV.
 */
namespace ExcelContactsConverter
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Configuration;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Xml;

    using TORTEZA;
    using TORTEZA.GenericWriterClasses;
    using TORTEZA.MailExaminerCommon;
    using TORTEZA.SysMessagingItems;
    using TORTEZA.Writer;
    using TORTEZA.WriterManager;

    using log4net;

    using SysFramework.Tools;

    using TORTEZA.Writer.SysWriterCommon;
    using TORTEZA.VcardWriter;
    using ExcelContactsConverter.UserControls;

    using iTextSharp.text;
    using iTextSharp.text.pdf;

    public partial class ExcelContactsConverterForm : Form
    {
        #region WriterInfo() : Creating Writer Info on the basis of Radio button Checked.
        /// <summary>
        /// Builds a new m_objExportInfo from the destination text box and the checked format radio
        /// button, and sets m_singleFileForAllContacts for the PST and CSV choices. It must run
        /// before the writer is resolved and before ProcessContact, because both read the fields it
        /// sets. If no format button is checked, ExpAs and WriterName keep whatever a fresh
        /// ExportInfo holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriterInfo()
        {
            m_objExportInfo = new ExportInfo();
            // The checked folder path is stored both in the export info and in MessageClass, and
            // later steps read it from MessageClass. An existing PST file picked with Browse is
            // itself the destination, and no folder is made for it.
            m_objExportInfo.DestFolderPath = MessageClass.destinationpath = File.Exists(textBoxSavingLocationPath.Text) ? textBoxSavingLocationPath.Text : CheckExistence(textBoxSavingLocationPath.Text + "\\PrinoVex Excel Contacts Converter");
           
            // This check and the creation sit outside the try, so a failure to create the folder
            // leaves this method as an exception rather than being logged.
            if (!Directory.Exists(m_objExportInfo.DestFolderPath) && !File.Exists(m_objExportInfo.DestFolderPath))
            {
                Directory.CreateDirectory(m_objExportInfo.DestFolderPath);
            }

            try
            {
                // Only the first checked button in this chain is used, and each branch pairs an
                // ExportAS value with the WriterNames entry looked up later in the writer XML.
                if (radioBtnPDF.Checked)
                {
                    m_objExportInfo.ExpAs = ExportAS.PDF;
                    m_objExportInfo.WriterName = WriterNames.PDFWriter;
                }
                else if (radioBtnHTML.Checked)
                {
                    m_objExportInfo.ExpAs = ExportAS.HTML;
                    m_objExportInfo.WriterName = WriterNames.HTMLWriter2;
                }
                else if (radioBtnPST.Checked)
                {
                    m_objExportInfo.ExpAs = ExportAS.PST;
                    m_objExportInfo.WriterName = WriterNames.PSTWriter;
                    // A new PSTFilter is read here for its NewFile choice, which decides whether
                    // all contacts go into one file.
                    var obj = new UserControls.PSTFilter();
                    m_singleFileForAllContacts = obj.NewFile;
                    // The button caption follows that choice: Browse when an existing file is to
                    // be picked, Change when a new file is made. The two tests are exclusive, so
                    // exactly one caption is set.
                    if (!obj.NewFile)
                    {
                        btnChange.Text = "Browse";
                    }
                    if (obj.NewFile)
                    {
                        btnChange.Text = "Change";
                    }
                }
                else if (radioBtnTXT.Checked)
                {
                    m_objExportInfo.ExpAs = ExportAS.TEXT;
                    m_objExportInfo.WriterName = WriterNames.TXTWriter;
                }
                else if (radioBtnvCard.Checked)
                {
                    m_objExportInfo.ExpAs = ExportAS.VCard;
                    m_objExportInfo.WriterName = WriterNames.VcardWriter;
                }
                else if (radioBtnCSV.Checked)
                {
                    // CSV export is always one file. The CSVFilter's ReaderName picks Google CSV
                    // only on an exact, case-sensitive match with "GoogleCSV", and every other
                    // value falls back to plain CSV.
                    var objCSV = new CSVFilter();
                    m_singleFileForAllContacts = true;
                    if (objCSV.ReaderName == "GoogleCSV")
                    {
                        m_objExportInfo.ExpAs = ExportAS.GoogleCSV;
                        m_objExportInfo.WriterName = WriterNames.GoogleCSVWriter;
                    }
                    else
                    {
                        m_objExportInfo.ExpAs = ExportAS.CSV;
                        m_objExportInfo.WriterName = WriterNames.CSVWriter;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while reading a filter is only logged, so m_objExportInfo can be left
                // with its path set but no format.
                m_objLogFile.Error("Excel Contacts Converter -> WriterInfo() ", ex);
            }
        }
        #endregion


        #region GetClassNameFromWriterXMLFile() : Get Class Name From Writer XML File.
        /// <summary>
        /// Looks up the factory class and DLL for a writer in the decrypted writer XML that sits in
        /// the XML folder beside the running assembly. Names and versions are compared
        /// case-insensitively, and the first matching node wins. Both out values start empty and
        /// stay empty when the file is missing, decrypts to nothing, has no match or throws.
        /// Callers therefore have to test for an empty class name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetClassNameFromWriterXMLFile(string p_WriterName, out string p_FactoryClassName, out string p_DllName,string p_Version)
        {
            p_FactoryClassName = string.Empty;
            p_DllName = string.Empty;
            FileProtection objFileProtection = null;
            XmlDocument xmldoc = null;
            XmlNodeList elementlist = null;

            try
            {
                // The file name comes from MessageClass.WriterXmlFilePath and is joined under an
                // XML subfolder of the executable's directory.
                string writerXmlFilePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\XML\\" + MessageClass.WriterXmlFilePath;
                if (File.Exists(writerXmlFilePath))
                {
                    objFileProtection = new FileProtection();
                    string strWriterXMLContent = objFileProtection.DecryptXMLFile(writerXmlFilePath);
                    if (!string.IsNullOrEmpty(strWriterXMLContent))
                    {
                        xmldoc = new XmlDocument();
                        // With no resolver, LoadXml does not fetch external DTDs or entities
                        // referenced by the decrypted content.
                        xmldoc.XmlResolver = null;

                        xmldoc.LoadXml(strWriterXMLContent);

                        elementlist = xmldoc.GetElementsByTagName(MessageClass.WriterXMLTagName);

                        foreach (XmlNode node in elementlist)
                        {
                            // Nodes lacking a Name, Dll or ClassName attribute are skipped instead
                            // of failing on a null attribute.
                            if (node != null && node.Name.ToLower() == MessageClass.WriterXMLTagName.ToLower() && node.Attributes[RdrWriXMlAttributes.Name] != null && node.Attributes[RdrWriXMlAttributes.Dll] != null && node.Attributes[RdrWriXMlAttributes.ClassName] != null)
                            {
                                // An empty p_Version means any version is accepted. For example,
                                // writer "pdfwriter" matches a node named "PDFWriter" whatever its
                                // Version attribute says.
                                if (string.Empty == p_Version)
                                {
                                    if (node.Attributes[RdrWriXMlAttributes.Name].Value.ToLower() == p_WriterName.ToLower())
                                    {
                                        p_FactoryClassName = node.Attributes[RdrWriXMlAttributes.ClassName].Value;
                                        p_DllName = node.Attributes[RdrWriXMlAttributes.Dll].Value;
                                        break;
                                    }
                                }
                                else
                                {
                                    // With a version given, both name and Version must match, so
                                    // "1.0" does not match a node whose Version is "1.00".
                                    if (node.Attributes[RdrWriXMlAttributes.Name].Value.ToLower() == p_WriterName.ToLower()
                                        && node.Attributes[RdrWriXMlAttributes.Version].Value.ToLower() == p_Version.ToLower())
                                    {
                                        p_FactoryClassName = node.Attributes[RdrWriXMlAttributes.ClassName].Value;
                                        p_DllName = node.Attributes[RdrWriXMlAttributes.Dll].Value;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception, any out values already assigned are kept. Otherwise they stay
                // empty as set at the start.
                m_objLogFile.Error("Excel Contacts Converter -> GetClassNameFromWriterXMLFile: ", ex);
            }
        }
        #endregion


        #region GetWriterObj() : Get Writer Object.
        /// <summary>
        /// Asks the WriterManager for a writer from the given DLL and factory class, built with
        /// p_objParams, and keeps it in m_IWriterObj for ProcessContact. Returns true only when a
        /// non-null object came back. An exception is logged and gives false, and in that case
        /// m_IWriterObj keeps its previous value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool GetWriterObj(ExportInfo p_objExportInfo, string p_WriterFactoryClass, string p_WriterDllPath, WriterManager p_WriterManagerObj, object[] p_objParams)
        {
            bool bReturn = false;

            try
            {
                // The cast to IWriter throws if the factory returns another type, and that
                // exception is caught below like any other.
                m_IWriterObj = (IWriter)p_WriterManagerObj.GetWriter(p_WriterDllPath, p_WriterFactoryClass, p_objParams);
                if (m_IWriterObj != null)
                {
                    bReturn = true;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("GetWriterObj()", ex);
            }

            return bReturn;
        }
        #endregion


        #region Export Functionality
        /// <summary>
        /// Runs on a thread-pool thread, so anything reached from ExportSettings that touches
        /// controls does so off the UI thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorkerExport_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Exceptions thrown on the worker thread are logged here and passed on, so
                // RunWorkerCompleted gets them in e.Error.
                ExportSettings();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel Contacts Converter -> backgroundWorkerExport_DoWork()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Raised on the UI thread for each ReportProgress call. ProgressPercentage must lie within
        /// the progress bar's Minimum and Maximum, or setting Value throws and the outer catch only
        /// logs it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorkerExport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // The label is built from the bar's value after it is set, so the two always
                // agree.
                progressBarExport.Value = e.ProgressPercentage;
                lblExportPercentage.Text = progressBarExport.Value + "%";
                try
                {
                    // The status grid holds one summary row that is rebuilt on every report from
                    // the current counters and status text. A failure here is dropped so the bar
                    // still updates.
                    dataGridView2.Rows.Clear();
                    dataGridView2.Rows.Add(textBoxSourcePath.Text, m_successCount, m_failCount, m_exportStatus);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel Contacts Converter -> backgroundWorkerExport_ProgressChanged()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Runs on the UI thread after the worker stops. It sets the final status, merges
        /// per-contact files when one file was asked for, offers to open the output, and releases
        /// Excel in the finally block even when an earlier step threw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorkerExport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // An export that ended with an exception shows Failed.
                m_exportStatus = e.Error == null ? "Completed" : "Failed";
                btnStop.Enabled = false;
                try
                {
                    dataGridView2.Rows.Clear();
                    dataGridView2.Rows.Add(textBoxSourcePath.Text, m_successCount, m_failCount, m_exportStatus);
                }
                catch (Exception)
                {
                }
                // The HTML and TXT merges join every matching file in the destination folder into
                // one MergedContacts file and delete the parts. These merges run even when the
                // export failed.
                if (m_singleFileForAllContacts && radioBtnHTML.Checked)
                {
                    CombineMultipleFilesIntoSingleFile(MessageClass.destinationpath, "*.html", MessageClass.destinationpath + "\\MergedContacts.html");
                }

                if (m_singleFileForAllContacts && radioBtnTXT.Checked)
                {
                    CombineMultipleFilesIntoSingleFile(MessageClass.destinationpath, "*.txt", MessageClass.destinationpath + "\\MergedContacts.txt");
                }

                if (m_singleFileForAllContacts && radioBtnPDF.Checked)
                {
                    // PDF merging is done with iTextSharp rather than a byte join, because
                    // concatenated PDF files are not one valid document.
                    mergeAllContactPDF(MessageClass.destinationpath, "", textBoxSavingLocationPath.Text);
                }

                // The prompt is shown unless the export failed, and Yes opens the chosen save
                // location, not the subfolder.
                if (e.Error == null && DialogResult.Yes == SysUtil.ShowAlert(strCompany, strProductName, "The Contacts have been exported successfully. Would you like to open folder containing exported file?", Choice.YesNo, IconType.Question))
                {
                    Process.Start(textBoxSavingLocationPath.Text);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel Contacts Converter -> backgroundWorkerExport_RunWorkerCompleted()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
            finally
            {
                // This release runs on every completion path, including errors in the code above.
                try
                {
                    // Only plain CSV export is skipped, because ExportToCSV has already closed and
                    // released these objects itself; a Google CSV export still goes through this
                    // release.
                    if (m_objExportInfo.ExpAs != ExportAS.CSV)
                    {
                        GC.Collect();
                        GC.WaitForPendingFinalizers();

                        Marshal.ReleaseComObject(excelRange);
                        Marshal.ReleaseComObject(excelWorksheet);

                        //Cleanup
                        excelWorkbook.Close(0);
                        Marshal.ReleaseComObject(excelWorkbook);

                        excelApp.Quit();
                        Marshal.ReleaseComObject(excelApp);
                    }
                }
                catch (Exception ex)
                {
                    m_objLogFile.Error("Excel Contacts Converter -> WriterInfo() ", ex);
                }
                try
                {
                    System.Diagnostics.Process[] myProcesses;
                    myProcesses = System.Diagnostics.Process.GetProcessesByName("Excel");//Getting all process by Name

                    foreach (System.Diagnostics.Process myProcess in myProcesses)//Fetch all process by name one by one
                    {
                        if (myProcesses.Length > 0) //Check count greater than 0
                        {
                            if (myProcess.ProcessName != string.Empty)//Check Process Name
                            {
                                try
                                {
                                    myProcess.Kill();//Kill Process
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                } catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Writes the open Excel workbook straight to CSV through Excel's SaveAs instead of through
        /// a writer, then closes Excel. In the demo build it keeps only the first 25 lines of the
        /// result. It sets m_successCount from TotalItemCount, not from any per-contact count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportToCSV()
        {
            try
            {
                //Save as csv  
                string f_tempfiledestinationPath = MessageClass.destinationpath + "\\Contacts";
                
                // The demo output goes to Contacts.csv beside the file SaveAs wrote, which is
                // deleted once it has been copied.
                string demoFilePath = MessageClass.destinationpath + "\\Contacts.csv";
                // Missing.Value leaves every other SaveAs argument at Excel's default, and
                // xlNoChange keeps the file's access mode as it is.
                excelWorkbook.SaveAs(f_tempfiledestinationPath, Microsoft.Office.Interop.Excel.XlFileFormat.xlCSV, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                GC.Collect();
                GC.WaitForPendingFinalizers();

                // Excel closes the workbook before the demo trimming below, so the saved file is
                // complete when it is read back. A failed release does not keep the trimming and
                // the count from running.
                //Cleanup
                excelWorkbook.Close(0);
                excelApp.Quit();
                try
                {
                    Marshal.ReleaseComObject(excelRange);
                    Marshal.ReleaseComObject(excelWorksheet);
                    Marshal.ReleaseComObject(excelWorkbook);
                    Marshal.ReleaseComObject(excelApp);
                }
                catch (Exception)
                {
                }

                #region Donot Remove this code.

                if (m_IsDemoVersion)
                {
                    try
                    {
                        string str = null;
                        var count = 0;
                        var limit = 25;
                        // The reader opens the path exactly as given to SaveAs, so the trimming
                        // works only if the saved file sits at that path.
                        using (var reader = new StreamReader(f_tempfiledestinationPath))
                        {
                            using (var writer = new StreamWriter(demoFilePath))
                            {
                                while ((str = reader.ReadLine()) != null)
                                {
                                    count++;
                                    if (count > limit)
                                        continue;
                                    else
                                        writer.WriteLine(str);
                                }
                            }
                        }
                        File.Delete(f_tempfiledestinationPath);
                        // The reported success count is capped at 25. For example, 60 rows give
                        // 25, and 12 rows give 12.
                        if (TotalItemCount >= 25)
                            m_successCount = 25;
                        else
                            m_successCount = TotalItemCount;
                    }
                    catch (Exception ex)
                    {

                    }
                    lblExportPercentage.Text = "100%";
                }
                #endregion

                // Outside the demo, every row counted in TotalItemCount is reported as exported,
                // because SaveAs writes the sheet as a whole.
                if (!m_IsDemoVersion)
                    m_successCount = TotalItemCount;

                lblExportPercentage.Text = "100%";
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel Contacts Converter -> ExportToCSV(): ", ex);
            }

        }

        /// <summary>
        /// Sends one contact to m_IWriterObj with parameters that depend on the single-file
        /// setting, and adds one to m_successCount or m_failCount from AddItem's result. WriterInfo
        /// and the writer setup must have run first, or the writer and export info fields are not
        /// ready. An exception is logged without changing either counter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessContact(ContactItem p_objContact)
        {
            try
            {
                // The first contact of a single-file export is recognised by both counters still
                // being zero; the parameters built here are kept for every later contact, and only
                // the item is swapped in below.
                if (m_singleFileForAllContacts && m_successCount == 0 && m_failCount == 0)
                {
                    this.f_objParams = new CreateParamsEx(true, MessageClass.destinationpath);
                    this.f_objParams.DestinationFolderPath = MessageClass.destinationpath;
                    this.f_objParams.DestinationFileNameWithoutExtension = "PrinoVexContacts";
                    this.f_objParams.ExportInToSingleVcard = true;
                    this.f_objParams.m_CreateSingleVCardFile = true;
                    p_objContact.OutlookVersion = m_vCardVersion;
                }
                else if (m_singleFileForAllContacts && m_objExportInfo.ExpAs == ExportAS.VCard)
                {
                    // For vCard in one file, parameters are rebuilt for every later contact,
                    // without the fixed file name set for the first one. For other single-file
                    // formats, no branch matches after the first contact and the existing
                    // f_objParams is reused as it is.
                    this.f_objParams = new CreateParamsEx(true, MessageClass.destinationpath);
                    this.f_objParams.DestinationFolderPath = MessageClass.destinationpath;
                    this.f_objParams.ExportInToSingleVcard = true;
                    this.f_objParams.m_CreateSingleVCardFile = true;
                    p_objContact.OutlookVersion = m_vCardVersion;
                }
                else if (!m_singleFileForAllContacts)
                {
                    // With one file per contact, fresh parameters are made each time, so the file
                    // name comes from this contact alone.
                    this.f_objParams = new CreateParamsEx(false, MessageClass.destinationpath);
                    this.f_objParams.DestinationFolderPath = MessageClass.destinationpath;
                    // The file name falls back from full name to first name to last name, then to
                    // m_defaultFileName; only null is tested here, so an empty name is handled
                    // below.
                    if (p_objContact.FullName != null)
                        this.f_objParams.DestinationFileNameWithoutExtension = p_objContact.FullName;
                    else if (p_objContact.FirstName != null)
                        this.f_objParams.DestinationFileNameWithoutExtension = p_objContact.FirstName;
                    else if (p_objContact.LastName != null)
                        this.f_objParams.DestinationFileNameWithoutExtension = p_objContact.LastName;
                    else
                        this.f_objParams.DestinationFileNameWithoutExtension = m_defaultFileName;
                    this.f_objParams.ExportInToSingleVcard = false;
                    this.f_objParams.m_CreateSingleVCardFile = false;
                    p_objContact.OutlookVersion = m_vCardVersion;
                }
                // The contact is swapped into the parameters just before the call, so reused
                // parameters never write the previous contact again.
                this.f_objParams.objGenericMsgItem = p_objContact;

                // An empty name would leave a file with only an extension, so m_defaultFileName
                // ("No Name") is used instead.
                if (this.f_objParams.DestinationFileNameWithoutExtension == string.Empty)
                {
                    this.f_objParams.DestinationFileNameWithoutExtension = m_defaultFileName;
                }

                // Only AddItem's true or false result moves a counter. These counters feed the
                // progress grid, the completion row and the single-file test at the top of this
                // method.
                if (this.m_IWriterObj.AddItem(this.m_objFolder, this.f_objParams))
                {
                    m_successCount++;
                }
                else
                {
                    m_failCount++;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel Contacts Converter -> ProcessContact(): ", ex);
            }
        }

        /// <summary>
        /// Joins the raw bytes of every file in a folder that matches a pattern into one output
        /// file, then deletes the inputs. The file list is taken before the output is created, so
        /// the output is never read into itself. Inputs are deleted only after the copy loop
        /// finishes. Any error is dropped silently, and if the copy fails part-way the inputs are
        /// kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CombineMultipleFilesIntoSingleFile(string inputDirectoryPath, string inputFileNamePattern, string outputFilePath)
        {
            try
            {
                // GetFiles searches only the top folder, not subfolders.
                string[] inputFilePaths = Directory.GetFiles(inputDirectoryPath, inputFileNamePattern);
                using (var outputStream = File.Create(outputFilePath))
                {
                    foreach (var inputFilePath in inputFilePaths)
                    {
                        using (var inputStream = File.OpenRead(inputFilePath))
                        {
                            // Buffered copy
                            inputStream.CopyTo(outputStream);
                        }
                    }
                }
                // If a delete fails, the files removed before it stay removed and the rest remain
                // beside the merged file.
                foreach (var inputFilePath in inputFilePaths)
                {
                    System.IO.File.Delete(inputFilePath);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Merges the PDFs in a folder into MergeContact.pdf in the same folder, page by page, with
        /// iTextSharp's PdfCopy, then deletes the source files. Because this method is static, the
        /// m_objLogFile it logs to must be a static field. Any exception stops the merge before the
        /// deletes, so the source PDFs are kept and a partial merged file may be left.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void mergeAllContactPDF(string p_strPdfFileLocation, string p_strFileName, string SavePath)
        {
            string f_strMethodName = "mergeAllContactPDF";
            try
            {
                string f_strOnlyFileName = Path.GetFileNameWithoutExtension(p_strFileName);

                // Every file in the folder is read as a PDF, so a file of any other kind makes the
                // merge stop at the catch, which logs it.
                var dirs = Directory.GetFiles(p_strPdfFileLocation);

                // The folder was listed before this file is opened, so the merged output is not
                // among its own inputs.
                FileStream fs = new FileStream(p_strPdfFileLocation + "//MergeContact.pdf", FileMode.OpenOrCreate);

                Document document = new Document();
                PdfCopy copy = new PdfCopy(document, fs);

                document.Open();

                PdfReader contactReader = null;
                PdfImportedPage page = null;

                foreach (string dir in dirs)
                {
                    contactReader = new PdfReader(dir);
                    for (int pageNumber = 1; pageNumber <= contactReader.NumberOfPages; pageNumber++)
                    {
                        // PdfReader pages are numbered from 1. A three-page contact file adds
                        // pages 1, 2 and 3 in order after the pages of the files before it.
                        page = copy.GetImportedPage(contactReader, pageNumber);
                        copy.AddPage(page);
                    }
                    // FreeReader writes out and drops the copy's data for this reader before it is
                    // closed, so the next file starts clean.
                    copy.FreeReader(contactReader);
                    contactReader.Close();

                    contactReader = null;
                }
               
                if (contactReader != null)
                {
                    contactReader.Dispose();
                    contactReader.Close();
                    contactReader = null;
                }
                if (copy != null)
                {
                    copy.Dispose();
                    copy.Close();
                    copy = null;
                }
                if (document != null)
                {
                    document.Dispose();
                    document.Close();
                    document = null;
                }
                if (fs != null)
                {
                    fs.Dispose();
                    fs.Close();
                    fs = null;
                }

                // The sources are deleted only after the document and stream are closed, so the
                // merged file is complete before its inputs are removed.
                foreach (string dir in dirs)
                    File.Delete(dir);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel Contacts Converter -> " + f_strMethodName + "()", ex);
            }
        }
        #endregion


        #region Control Events
        #region btnAutoMap_Click() :[Mapping] Auto Mapping.
        /// <summary>
        /// This functionality is required to auto map fileds.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnAutoMap_Click(object sender, EventArgs e)
        {
            // The warning is shown before any mapping is cleared, and whatever mapping existed is
            // then replaced entirely.
            SysUtil.ShowAlert(strCompany, strProductName, "Only mactching fields will be mapped.Other fields you need to map manually.", Choice.OK, IconType.Warning);
            mappedBox.Items.Clear();
            dicMapPropertyValue.Clear();
            try
            {
                for (int i = 0; i < comboBoxExcelFields.Items.Count; i++)
                {
                    string item = comboBoxExcelFields.GetItemText(comboBoxExcelFields.Items[i]);
                    // Spaces are removed and only the first three characters are kept, so "First
                    // Name" becomes "Fir". A header shorter than three characters is kept whole.
                    string strExcelHeader = item.Replace(" ", "").Trim();
                    strExcelHeader = strExcelHeader.Substring(0, Math.Min(3, strExcelHeader.Length));

                    for (int j = 0; j < comboBoxExportFileFields.Items.Count; j++)
                    {
                        string secondItem = comboBoxExportFileFields.GetItemText(comboBoxExportFileFields.Items[j]);
                        string strHeader = secondItem.Replace(" ", "").Trim();
                        strHeader = strHeader.Substring(0, Math.Min(3, strHeader.Length));

                        // The comparison is case-sensitive. "First Name" and "FirstName" both give
                        // "Fir" and match, while "E Mail" gives "EMa" and does not match "Email",
                        // which gives "Ema". An export field whose name has fewer than three
                        // characters matches any Excel column that starts with those characters.
                        if (strExcelHeader.StartsWith(strHeader))
                        {
                            // The dictionary keeps the first match for each Excel column; it was
                            // cleared with the list above, so it holds only the pairs shown.
                            if (!dicMapPropertyValue.ContainsKey(item))
                                dicMapPropertyValue.Add(item, secondItem);

                            // The inner loop stops only when a new line is added to the list, so a
                            // pair already shown lets the search go on to later export fields.
                            if (!mappedBox.Items.Contains(item + "     --------->     " + secondItem))
                            {
                                mappedBox.Items.Add(item + "     --------->     " + secondItem);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel Contacts Converter -> btnAutoMap_Click(): ", ex);
            }
        }
        #endregion
        #region lblDestinationPath_LinkClicked(): LinkLabel for Saving Destination Path.
        //Navigate to Saving destination path from LinkLabel.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblDestinationPath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The shell opens whatever path is in the text box. There is no try here, so a missing
            // path raises an unhandled exception on the UI thread.
            Process.Start(textBoxSavingLocationPath.Text);
        }
        #endregion

        #region --ToolStripMenuItem Events--
        #region exitToolStripMenuItem_Click(): Right Click menu for Exit.
        /// <summary>
        /// Functionality to exit from forms.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Close raises the form's closing events, and any exception from them is ignored
                // here.
                this.Close();
            }
            catch (Exception)
            {

            }
        }
        #endregion
        #region aboutUsToolStripMenuItem_Click(): Right Click menu for AboutUs Link.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void aboutUsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The website link is read from the ProductWebsite key in appSettings at the time
                // of the click.
                SysUtil.ShowAboutUs(strCompany, strProductName, strVersion, ConfigurationManager.AppSettings["ProductWebsite"]);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel Contacts Converter -> aboutToolStripMenuItem_Click()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }
        #endregion
        #region buyOnlineToolStripMenuItem_Click(): Right Click menu for Buy Online from official website.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buyOnlineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The URL comes from the BuyWebsite key in appSettings. A missing key or a failed
                // launch is logged.
                Process.Start(ConfigurationManager.AppSettings["BuyWebsite"]);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel Contacts Converter -> buyOnlineToolStripMenuItem_Click", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }
        #endregion
        #region supportToolStripMenuItem1_Click(): Right Click menu for Support from official website.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void supportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(ConfigurationManager.AppSettings["SupportSite"]);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel Contacts Converter -> supportToolStripMenuItem1_Click", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }
        #endregion

        #region chkBoxAllowEmptyEmailAddress_CheckedChanged(): Allow Empty Email Address or Phone Number.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chkBoxAllowEmptyEmailAddress_CheckedChanged(object sender, EventArgs e)
        {
            // The flag simply mirrors the check box and is read elsewhere when the export decides
            // on empty addresses.
            if (chkBoxAllowEmptyEmailAddress.Checked)          
                bl_AllowEmptyEmailAddress = true;
            else          
                bl_AllowEmptyEmailAddress = false;            
        }
        #endregion

        #region AddFiletoolStripMenuItem_Click(): Right Click menu for Add File.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddFiletoolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item reuses the Browse button's handler, so both take exactly the same
            // path.
            btnFileBrowse_Click(sender, e);
        }
        #endregion

        #region helpWebsiteToolStripMenuItem_Click(): Right Click menu for Help.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void helpWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(ConfigurationManager.AppSettings["HelpWebsite"]);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel Contacts Converter -> buyOnlineToolStripMenuItem_Click", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }
        #endregion
        #region checkPrerequisiteToolStripMenuItem_Click(): Right Click menu for Check Prerequisite.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void checkPrerequisiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs the prerequisite check on demand, with false for CheckOnce.
            checkPrerequisite(false);
        }
        #endregion

        #region checkPrerequisite(): Checking Prerequisite of Software
        /// <summary>
        /// Asks SysUtil to check file system access, Office, Outlook, the Office upgrade and the
        /// Outlook configuration, all enabled. CheckOnce is passed through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void checkPrerequisite(bool CheckOnce)
        {
            try
            {
                Requisite objPre = new Requisite();

                objPre.AccessToFileSystem = true;
                objPre.Office = true;
                objPre.Outlook = true;
                objPre.OfficeUpgrade = true;
                objPre.OutlookConfigured = true;

                SysUtil.CheckPrerequisite(objPre, CheckOnce);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel Contacts Converter ->checkPrerequisite()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }
        #endregion

        #region reactivateLicenseToolStripMenuItem_Click(): Right Click menu for Reactivate license if key changed.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void reactivateLicenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is deleted unless the user answers Yes.
                if (DialogResult.Yes == SysUtil.ShowAlert("PrinoVex Excel Contacts Converter", "Do you want to activate the product using new activation key?", Choice.YesNo, IconType.Question))
                {
                    // The customer details file is deleted from the folder of the running
                    // assembly.
                    SysStartUpHelper.ValidateParameters.DeletePCFFile(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\CustomerDetails.pcf");
                }
                else
                    return;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Class Name: " + CLASS_NAME + "Function Name: reactivateLicenceToolStripMenuItem()" + ex);
            }
        }
        #endregion
        #endregion

        #region --ToolStrip App Configration Settings UI--
        /// <summary>
        /// Encrypts one named section of the executable's .config file with the DPAPI-based
        /// DataProtectionConfigurationProvider and saves the file. It returns true if the section
        /// is already protected or was protected and saved. It returns false on any exception,
        /// which includes a section name that is not in the file, since section is then null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool encryptConfigSection(string p_strSectName)
        {
            try
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);

                ConfigurationSection section = config.GetSection(p_strSectName);

                //check if the section is protected
                if (!section.SectionInformation.IsProtected)
                {
                    //encrypt the section
                    section.SectionInformation.ProtectSection("DataProtectionConfigurationProvider");
                    // ForceSave together with a full save makes the section be written back to the
                    // file even though no setting value changed.
                    section.SectionInformation.ForceSave = true;
                    config.Save(ConfigurationSaveMode.Full);
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Removes protection from the named section in memory only, with no Save, so the file on
        /// disk stays encrypted. It then copies appSettings into the static m_keyValueCollection
        /// for GetSettingValue to read. On any exception it returns false and leaves that
        /// collection as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool decryptConfigSection(string p_strSectName)
        {
            try
            {
                // Get the current application configuration file.
                Configuration config = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);

                ConfigurationSection section = config.GetSection(p_strSectName);
                //check if the section is protected
                if (section.SectionInformation.IsProtected)
                    //decrypt the protected section
                    section.SectionInformation.UnprotectSection();

                // The appSettings collection is taken whatever section name was passed in.
                m_keyValueCollection = config.AppSettings.Settings;
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the plain value of one appSettings key. It encrypts the section on disk first,
        /// then decrypts it in memory to fill m_keyValueCollection. The result is null when the
        /// collection is empty, when the key is missing (the indexer yields null and reading Value
        /// throws, which the catch absorbs) or when opening the configuration fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSettingValue(string keyName)
        {
            string settingValue = null;
            try
            {
                // The collection is replaced with an empty one first, so a failed decrypt gives
                // null rather than a value from an earlier call.
                m_keyValueCollection = new KeyValueConfigurationCollection();
                encryptConfigSection("appSettings");
                decryptConfigSection("appSettings");

                // Get the current application configuration file.
                Configuration config = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);

                ConfigurationSection section = config.GetSection("appSettings");

                // An empty collection means the decrypt step failed or appSettings holds no keys.
                if (m_keyValueCollection.Count != 0)
                {
                    if (section.SectionInformation.IsProtected)
                        //decrypt the protected section
                        section.SectionInformation.UnprotectSection();
                    settingValue = m_keyValueCollection[keyName].Value;

                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
            }

            return settingValue;
        }
        #endregion 
        #region Txtbox Text Changed
        /// <summary>
        /// This is forinternal purpose.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void textBoxSavingLocationPath_TextChanged(object sender, EventArgs e)
        {
        }
        #endregion
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components, and base.Dispose runs whether or
            // not disposing is true.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

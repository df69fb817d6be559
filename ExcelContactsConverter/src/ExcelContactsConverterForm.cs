/*
 * Runs a four-step wizard that converts contacts from a spreadsheet into another format. The steps
 * are picking a source file, whose read runs on backgroundWorkerFileRead, then choosing an export
 * format and its settings, then mapping spreadsheet columns to contact fields, then watching the
 * export, which runs on backgroundWorkerExport. The stepCount field holds the current step: Next
 * raises it, Back lowers it, and each step enables only the controls of its own tab. Home resets
 * the shared run state (mapping, counters, writer references, preview grid) so a new file can be
 * converted, and closing the form releases the Excel interop objects and then kills the current
 * process. The constructor's license arguments decide demo mode and whether the reactivation menu
 * item can be used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using ExcelContactsConverter.UserControls;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using SysFramework.Tools;
using System.Reflection;
using log4net;
using TORTEZA.Writer;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer.SysWriterCommon;

namespace ExcelContactsConverter
{
    /// <summary>
    /// This class provides the functionality for converting Excel Data to different file formats.
    /// </summary>
    public partial class ExcelContactsConverterForm : Form
    {
        /// <summary>
        /// static reference for log file
        /// </summary>
        public static ILog m_objLogFile;

        /// <summary>
        /// check for demo/full version
        /// </summary>
        public bool m_IsDemoVersion = false;

        /// <summary>
        /// Company Name
        /// </summary>
        public string strCompany = null;
        /// <summary>
        /// Product Name
        /// </summary>
        public string strProductName = null;
        /// <summary>
        /// Product Version
        /// </summary>
        public string strVersion = null;
        /// <summary>
        /// keeps track of tab selection
        /// </summary>
        public int stepCount = 0;
        /// <summary>
        /// class name
        /// </summary>
        private string CLASS_NAME = "MainForm";

        /// <summary>
        /// Mapping of names to values that btnHome_Click empties together with mappedBox, so each
        /// new run starts with no mapping left over from the previous one.
        /// </summary>
        Dictionary<string, string> dicMapPropertyValue = new Dictionary<string, string>();
        /// <summary>
        /// The four Excel interop references below are released by btnHome_Click and by FormClosing
        /// in a fixed order: range and worksheet first, then the workbook is closed and released,
        /// then the application quits and is released.
        /// </summary>
        private Microsoft.Office.Interop.Excel._Worksheet excelWorksheet = null;
        private Microsoft.Office.Interop.Excel.Application excelApp = null;
        private Microsoft.Office.Interop.Excel.Workbook excelWorkbook;
        private Microsoft.Office.Interop.Excel.Range excelRange;
        private int rowCounter;

        public static KeyValueConfigurationCollection m_keyValueCollection;

        int TotalItemCount = 0;
        /// <summary>
        /// Replaced with a new empty list on every browse; addValuesToComboBox copies its entries
        /// into comboBoxExcelFields. It stays null until the first browse, so a fill attempted
        /// before any file was picked throws inside that method, where the exception is caught and
        /// logged.
        /// </summary>
        List<string> lstExcelItems = null;
        ExportInfo m_objExportInfo = null;

        IWriter m_IWriterObj = null;
        Folder m_objFolder = null;

        /// <summary>
        /// Together with m_failCount, set back to zero by btnHome_Click so the counts of one run
        /// don't carry into the next.
        /// </summary>
        int m_successCount = 0;
        int m_failCount = 0;
        Mailbox m_Mailbox = null;
        MailboxID m_mailBoxId = null;
        FolderID m_folderId = null;
        string m_strMailboxName = "";
        string m_ReaderID = string.Empty;
        string m_DestFolderPath = string.Empty;
        string strSrcFilePath;
        /// <summary>
        /// Indicates whether the license is pre-activated.
        /// </summary>
        public static bool PreActivatedbtn;
        /// <summary>
        /// Set in btnNext_Click from the filter of the chosen format: HTML, TXT, PDF and vCard take
        /// SingleFile, PST takes NewFile, and CSV always sets it to true.
        /// </summary>
        bool m_singleFileForAllContacts = false;
        CreateParamsEx f_objParams = null;
        /// <summary>
        /// Static, so its value is shared by every instance of the form; btnNext_Click sets it from
        /// vCardFilter and falls back to "2.1" when the filter gives null.
        /// </summary>
        static string m_vCardVersion = null;

        Dictionary<string, CSVParams> m_CSVheader_content = new Dictionary<string, CSVParams>();
        Dictionary<string, string> m_CSVPARAM = new Dictionary<string, string>();

        string m_defaultFileName = "No Name";
        /// <summary>
        /// Set to true by btnStop_Click after the user confirms, and cleared again by btnHome_Click
        /// when the wizard is reset.
        /// </summary>
        bool m_isStopProcess = false;
        /// <summary>
        /// Holds the start value until btnStop_Click replaces it with "Completed".
        /// </summary>
        string m_exportStatus = "In Progess";

        public bool bl_AllowEmptyEmailAddress = false;

        private IContainer components = null;
        private Panel panel1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutUsToolStripMenuItem;
        private ToolStripMenuItem buyOnlineToolStripMenuItem;
        private ToolStripMenuItem supportToolStripMenuItem1;
        private Panel panel3;
        private Panel panelFooter;
        private Button btnNext;
        private TabControl tabControl;
        private TabPage tabPageSelect;
        private TabPage tabPageExportSettings;
        private TabPage tabPageColumnMapping;
        private Panel panel5;
        private DataGridView dataGridView1;
        private Label ExcelFilePreviewLbl;
        private Button btnFileBrowse;
        private TextBox textBoxSourcePath;
        private Label SelectExcelFileLbl;
        private Button btnBack;
        private Panel panelExportOption;
        private RadioButton radioBtnHTML;
        private RadioButton radioBtnTXT;
        private RadioButton radioBtnPDF;
        private RadioButton radioBtnCSV;
        private RadioButton radioBtnvCard;
        private RadioButton radioBtnPST;
        private Panel panelExportOptionSettings;
        private Label SavingLocationPathLbl;
        private Button btnChange;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBoxExportOption;
        private TableLayoutPanel tableLayoutPanelExportOption;
        private GroupBox groupBox2;
        private Panel panel9;
        private Button btnLoad;
        private Button btnSave;
        private Button btnAutoMap;
        private Panel panel10;
        private Button btnRemove;
        private Button btnAdd;
        private ComboBox comboBoxExportFileFields;
        private Label ExportFileFieldsLbl;
        private ComboBox comboBoxExcelFields;
        private Label ExcelFieldsLbl;
        private Panel panel11;
        private Label label5;
        private Label label7;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private TabPage tabPageStatus;
        private Panel panel6;
        private Panel panel4;
        private Label DestinationPathLbl;
        private Label ProgressLbl;
        private ProgressBar progressBarExport;
        private TextBox textBoxSavingLocationPath;
        private Panel panel7;
        private ListBox mappedBox;
        private DataGridView dataGridView2;
        private Button btnHome;
        private Button btnStop;
        private Button btnClose;
        private BackgroundWorker backgroundWorkerFileRead;
        private ProgressBar progressBarFileRead;
        private Label lblRowCount;
        private BackgroundWorker backgroundWorkerExport;
        private Label lblDestPath;
        private Label lblExportPercentage;
        private LinkLabel lblDestinationPath;
        private Panel panel2;
        private PictureBox pictureBox1;
        private CheckBox chkBoxAllowEmptyEmailAddress;
        private ToolStripMenuItem AddFiletoolStripMenuItem;
        private ToolStripMenuItem helpWebsiteToolStripMenuItem;
        private ToolStripMenuItem checkPrerequisiteToolStripMenuItem;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private ToolStripMenuItem reactivateLicenseToolStripMenuItem;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExcelContactsConverterForm"/> class.
        /// </summary>
        public ExcelContactsConverterForm(string p_LicType, string p_actCode)
        {
            // Must run first, because the license checks below read and set
            // reactivateLicenseToolStripMenuItem, which the designer code creates.
            InitializeComponent();

            // Configures log4net from the application's XML configuration before any later code
            // writes to the log.
            log4net.Config.XmlConfigurator.Configure();

            // The comparison ignores case through ToUpper, so "demo" also matches. Any type other
            // than DEMO or FULL leaves m_IsDemoVersion false and goes on to the license file check
            // below.
            if (p_LicType.ToUpper() == "DEMO")
            {
                m_IsDemoVersion = true;
            }
            else if (p_LicType.ToUpper() == "FULL")
            {
                m_IsDemoVersion = false;
                // Activation code "101" marks the license as pre-activated and disables
                // reactivation, "100" changes nothing, and any other code under FULL leaves the
                // constructor early.
                if (p_actCode == "101")
                {
                    reactivateLicenseToolStripMenuItem.Enabled = false;
                    // PreActivatedbtn is static, so once it is set it stays true for any form
                    // created later in the same process.
                    PreActivatedbtn = true;
                }
                else if (p_actCode == "100")
                {
                }
                else
                {
                    // The early return skips the license file check, so the menu item keeps
                    // whatever Enabled state the designer gave it.
                    return;
                }

            }

            if (!m_IsDemoVersion)
            {
                // Looks for CustomerDetails.pcf in the folder of the executing assembly, not in
                // the current working directory.
                string curDirPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\CustomerDetails.pcf";
                // Reactivation is enabled only when the file exists and the license is not
                // pre-activated. For example, FULL with "100" and the file present gives enabled;
                // FULL with "101" gives disabled; DEMO always gives disabled.
                if (File.Exists(curDirPath))
                {
                    if (!PreActivatedbtn)
                    {
                        reactivateLicenseToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        reactivateLicenseToolStripMenuItem.Enabled = false;
                    }
                }
                else
                {
                    reactivateLicenseToolStripMenuItem.Enabled = false;
                }
            }
            else
            {
                reactivateLicenseToolStripMenuItem.Enabled = false;
            }


        }

        /// <summary>
        /// This function used to open the product SplashScreen.
        /// </summary>
        public void doSplash()
        {

            // Only used to name the method in the log entries below.
            string f_strMethodName = "doSplash";

            try
            {
                // Update paints the splash at once, because the Sleep that follows blocks the
                // calling thread and no paint messages are processed until it returns.
                Splash splash = new Splash();
                splash.Show();
                splash.Opacity = 1.0;
                splash.Update();

                // Holds the calling thread for four seconds; if this runs on the UI thread, no
                // window of that thread responds until the splash closes.
                System.Threading.Thread.Sleep(4000);
                splash.Close();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("PrinoVex Excel Contacts Converter " + f_strMethodName, ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// This function used to open file browse dialog to load Excel contacts from source file location.
        /// </summary>
        /// <param name="sender">Sender object reference.</param>
        /// <param name="e">Event object reference.</param>
        private void btnFileBrowse_Click(object sender, EventArgs e)
        {
            // A pick while a file is still being read is not taken.
            if (backgroundWorkerFileRead.IsBusy)
                return;
            // Both combo boxes are cleared before the dialog opens, so even a cancelled pick
            // discards the earlier field lists. Emptying comboBoxExportFileFields is also what
            // lets addValuesToComboBox fill the lists again for the new file.
            comboBoxExcelFields.Items.Clear();
            comboBoxExportFileFields.Items.Clear();
            lstExcelItems = new List<string>();

            OpenFileDialog oFileDialog = new OpenFileDialog();
            // The filter offers comma-separated files and the template, add-in, binary and macro
            // workbook extensions under a single "Excel File" entry.
            oFileDialog.Filter = "Excel File|*.xlsx;*.xls;*.csv;*.xla;*.xlam;*.xlsb;*.xlsm;*.xlt;*.xltx;*.xltm";
            oFileDialog.Multiselect = false;
            if (oFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The chosen path is placed in textBoxSourcePath before the worker starts.
                textBoxSourcePath.Text = oFileDialog.FileName;
                // The read progress bar becomes visible before the worker starts, so it can be
                // updated during the read.
                progressBarFileRead.Visible = true;
                // The file is read on a worker thread.
                backgroundWorkerFileRead.RunWorkerAsync();
            }

            // Runs on every pass that gets past the busy check, including a cancelled dialog, so
            // the destination is set to the Desktop each time and any path entered earlier is
            // replaced. Errors while reading the folder are ignored.
            try
            {
                textBoxSavingLocationPath.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }
            catch (Exception ex)
            {

            }
        }



        /// <summary>
        /// Event occurred when form is loaded.
        /// </summary>
        /// <param name="sender">Sender object reference.</param>
        /// <param name="e">Event object reference.</param>
        private void ExcelContactsConverter_Load(object sender, EventArgs e)
        {
            try
            {
                // AppSettings returns null for a missing key, and string concatenation treats null
                // as empty, so a missing entry only shortens the window title.
                strCompany = ConfigurationManager.AppSettings["Company"];
                strProductName = ConfigurationManager.AppSettings["Product"];
                strVersion = ConfigurationManager.AppSettings["Version"];
                if (m_IsDemoVersion)
                {
                    Text = strCompany + " " + strProductName + "  " + strVersion + " - Demo Version";
                }
                else
                {
                    Text = strCompany + " " + strProductName + "  " + strVersion + " - Full Version";
                }

                // Only the Select tab's controls stay enabled at start; the other tab headers can
                // still be clicked, but their controls don't respond.
                EnableTab(tabPageExportSettings, false);
                EnableTab(tabPageColumnMapping, false);
                EnableTab(tabPageStatus, false);

                // The Close, Stop and Home buttons appear only once the export starts in
                // btnNext_Click, and btnHome_Click hides them again.
                btnClose.Visible = false;
                btnStop.Visible = false;
                btnHome.Visible = false;

                // The loop runs from 0 to 40 inclusive, so it adds 41 empty preview columns;
                // together with the 40 rows below, they give the empty grid shown before a file is
                // loaded.
                for (int i = 0; i <= 40; i++)
                {
                    AddColumn(i);
                }

                dataGridView1.Rows.Add(40);
                // Step 1 is the Select tab; btnNext_Click and btnBack_Click compare against this
                // value to decide which tab to show.
                stepCount = 1;

            }
            catch (Exception ex)
            {

                m_objLogFile.Error("Excel Contacts Converter -> ExcelContactsConverter_Load", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Utility function to set enabled or disabled to the individual tabs.
        /// </summary>
        /// <param name="page">TabPage object reference</param>
        /// <param name="enable">Set enable/disable</param>
        public static void EnableTab(TabPage page, bool enable)
        {

            // Only the page's direct children are changed, but a disabled parent control also
            // disables the controls nested inside it in Windows Forms. The page itself stays
            // selectable.
            foreach (Control ctl in page.Controls)
            {
                ctl.Enabled = enable;
            }
        }

        /// <summary>
        /// Add columns in datagridview.
        /// </summary>
        /// <param name="cnt">Column index</param>
        private void AddColumn(int cnt)
        {
            try
            {
                // The column gets no header text; each cell copies the template, so every preview
                // cell has the cyan background and the lighter cyan selection color.
                DataGridViewColumn col = new DataGridViewColumn();
                col.Width = 60;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                DataGridViewCell template = new DataGridViewTextBoxCell();
                template.Style.BackColor = Color.LightCyan;
                template.Style.SelectionBackColor = Color.FromArgb(128, 255, 255);
                col.CellTemplate = template;
                dataGridView1.Columns.Add(col);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel Contacts Converter -> AddColumn()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Function to validate the destination folder path.
        /// </summary>
        /// <returns></returns>
        private bool checkforDestPath()
        {
            // Only tests that the text is not empty; whether the folder exists is not checked
            // here.
            if (String.IsNullOrEmpty(textBoxSavingLocationPath.Text))
                return false;
            else
                return true;
        }

        /// <summary>
        /// This function used to select export options and navigate through export option tab.
        /// </summary>
        /// <param name="sender">Sender object reference.</param>
        /// <param name="e">Event object reference.</param>
        private void btnNext_Click(object sender, EventArgs e)
        {

            try
            {
                // The button's caption doubles as state: step 3 sets it to "Convert", and only
                // then does a click start the export instead of moving to the next step.
                if (btnNext.Text == "Convert")
                {
                    // With an empty destination nothing happens and no message is shown, so the
                    // wizard stays on the mapping tab.
                    if (checkforDestPath())
                    {
                        // Moves stepCount from 3 to 4, the status step, which btnBack_Click can
                        // step back from to reach the mapping tab.
                        stepCount++;
                        progressBarExport.Visible = true;

                        // Disabling Next keeps a second click from calling RunWorkerAsync on a
                        // worker that is already running, which would throw
                        // InvalidOperationException.
                        btnNext.Enabled = false;

                        EnableTab(tabPageSelect, false);
                        EnableTab(tabPageExportSettings, false);
                        EnableTab(tabPageStatus, true);
                        EnableTab(tabPageColumnMapping, false);
                        // Index 3 is the status tab, after Select (0), Export Settings (1) and
                        // Column Mapping (2).
                        tabControl.SelectedIndex = 3;

                        btnClose.Visible = true;
                        btnStop.Visible = true;
                        btnHome.Visible = true;
                        lblDestinationPath.Text = textBoxSavingLocationPath.Text;

                        // The demo notice is modal, so the export starts only after the user
                        // closes it.
                        if (m_IsDemoVersion)
                            SysUtil.ShowAlert(strCompany, strProductName, "This Demo Version will export only 25 items.", Choice.OK, IconType.Information);

                        backgroundWorkerExport.RunWorkerAsync();
                    }

                }
                else
                {
                    // The counter is raised before the checks below, so a click on step 1 is
                    // handled as step 2 and a click on step 2 as step 3.
                    stepCount++;

                    if (stepCount == 2)
                    {
                        // Back becomes visible here the first time; btnHome_Click hides it again.
                        btnBack.Visible = true;
                        btnBack.Enabled = true;
                        lblRowCount.Visible = false;
                        EnableTab(tabPageSelect, false);
                        EnableTab(tabPageColumnMapping, false);
                        EnableTab(tabPageStatus, false);
                        EnableTab(tabPageExportSettings, true);
                        tabControl.SelectedIndex = 1;
                        
                        // The PST settings control is hosted whenever PST is the checked format at
                        // the moment step 2 is shown.
                        if (radioBtnPST.Checked == true)
                        {
                            // PSTFilter.Instance is a shared control; it is added only if not
                            // already hosted. The else branch clears the panel of anything else
                            // and hosts that instance again.
                            if (panelExportOptionSettings.Controls.Contains(PSTFilter.Instance) == false)
                            {
                                panelExportOptionSettings.Controls.Clear();
                                panelExportOptionSettings.Controls.Add(PSTFilter.Instance);
                                PSTFilter.Instance.Dock = DockStyle.Fill;
                                PSTFilter.Instance.BringToFront();
                            }
                            else
                            {
                                panelExportOptionSettings.Controls.Clear();
                                panelExportOptionSettings.Controls.Add(PSTFilter.Instance);
                                PSTFilter.Instance.BringToFront();

                            }
                            if (radioBtnPST.Checked)
                            {
                                // NewFile is read from a newly constructed PSTFilter: false labels
                                // btnChange "Browse", true labels it "Change", and the same value
                                // becomes m_singleFileForAllContacts.
                                PSTFilter objPSTFilter = new PSTFilter();
                                m_singleFileForAllContacts = objPSTFilter.NewFile;
                                if (objPSTFilter.NewFile == false)
                                {
                                    btnChange.Text = "Browse";
                                }

                                if (objPSTFilter.NewFile == true)
                                {
                                    btnChange.Text = "Change";

                                }

                            }
                        }
                    }
                    else if (stepCount == 3)
                    {
                        btnBack.Enabled = true;
                        EnableTab(tabPageSelect, false);
                        EnableTab(tabPageExportSettings, false);
                        EnableTab(tabPageStatus, false);
                        EnableTab(tabPageColumnMapping, true);
                        tabControl.SelectedIndex = 2;
                        // From here the next click on this button takes the Convert branch above.
                        btnNext.Text = "Convert";
                        // Each format reads its settings from a new filter object. Only one of
                        // these branches applies when the radio buttons share a container, since
                        // they then exclude each other.
                        if (radioBtnHTML.Checked)
                        {
                            HTMLFilter objHTMLFilter = new HTMLFilter();
                            m_singleFileForAllContacts = objHTMLFilter.SingleFile;
                        }
                        if (radioBtnTXT.Checked)
                        {
                            TXTFilter objTXTFilter = new TXTFilter();
                            m_singleFileForAllContacts = objTXTFilter.SingleFile;
                        }
                        if (radioBtnPDF.Checked)
                        {
                            PDFFilter objPDFFilter = new PDFFilter();
                            m_singleFileForAllContacts = objPDFFilter.SingleFile;
                        }
                        if (radioBtnvCard.Checked)
                        {
                            vCardFilter objvCardFilter = new vCardFilter();
                            m_singleFileForAllContacts = objvCardFilter.SingleFile;
                            m_vCardVersion = objvCardFilter.VCardVersion;
                            // A null version from the filter falls back to "2.1"; any other value
                            // is kept as it is.
                            if (m_vCardVersion == null)
                                m_vCardVersion = "2.1";
                        }

                        try
                        {
                            if (radioBtnCSV.Checked)
                            {
                                CSVFilter objCSVFilter = new CSVFilter();
                                // CSV output is always a single file, whatever the filter holds.
                                m_singleFileForAllContacts = true;
                                // Only the reader named "GoogleCSV" gets the mapping lists; any
                                // other CSV reader shows a warning and leaves the combo boxes as
                                // they are.
                                if (objCSVFilter.ReaderName == "GoogleCSV")
                                {
                                    addValuesToComboBox();
                                }
                                else
                                {
                                    SysUtil.ShowAlert(strCompany, strProductName, "Mapping is not required for Standard CSV", Choice.OK, IconType.Warning);
                                }
                            }
                            else
                                addValuesToComboBox();
                        }

                        catch (Exception ex)
                        {

                        }
                    }
                }


            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Function to add export field names to combobox.
        /// </summary>
        private void addValuesToComboBox()
        {
            try
            {
                // The lists are filled only while the export list is empty, so moving back and
                // forth between steps doesn't add duplicates; btnFileBrowse_Click empties the list
                // so a new file fills it again.
                if (comboBoxExportFileFields.Items.Count == 0)
                {

                    // The field names are fixed strings added in this order; they are what the
                    // user pairs with spreadsheet columns.
                    comboBoxExportFileFields.Items.Add("FirstName");
                    comboBoxExportFileFields.Items.Add("LastName");
                    comboBoxExportFileFields.Items.Add("FullName");
                    comboBoxExportFileFields.Items.Add("Birthday");
                    comboBoxExportFileFields.Items.Add("BuinessAddress");
                    comboBoxExportFileFields.Items.Add("BusinessAddressCity");
                    comboBoxExportFileFields.Items.Add("BusinessAddressCountry");
                    comboBoxExportFileFields.Items.Add("BusinessAddressPostalCode");
                    comboBoxExportFileFields.Items.Add("BusinessAddressState");
                    comboBoxExportFileFields.Items.Add("BusinessAddressStreet");
                    comboBoxExportFileFields.Items.Add("BusinessFaxNumber");
                    comboBoxExportFileFields.Items.Add("BusinessHomePage");
                    comboBoxExportFileFields.Items.Add("BusinessTelephoneNumber");
                    comboBoxExportFileFields.Items.Add("BusinessTelephoneNumber2");
                    comboBoxExportFileFields.Items.Add("Company");
                    comboBoxExportFileFields.Items.Add("Categories");
                    comboBoxExportFileFields.Items.Add("Department");
                    comboBoxExportFileFields.Items.Add("EmailAddress");
                    comboBoxExportFileFields.Items.Add("EmailDisplayName");
                    comboBoxExportFileFields.Items.Add("EmailAddress2");
                    comboBoxExportFileFields.Items.Add("EmailAddress3");
                    comboBoxExportFileFields.Items.Add("Gender");
                    comboBoxExportFileFields.Items.Add("Hobby");
                    comboBoxExportFileFields.Items.Add("HomeAddress");
                    comboBoxExportFileFields.Items.Add("HomeAddressCity");
                    comboBoxExportFileFields.Items.Add("HomeAddressCountry");
                    comboBoxExportFileFields.Items.Add("HomeAddressPostalCode");
                    comboBoxExportFileFields.Items.Add("HomeAddressState");
                    comboBoxExportFileFields.Items.Add("HomeAddressStreet");
                    comboBoxExportFileFields.Items.Add("HomeFaxNumber");
                    comboBoxExportFileFields.Items.Add("HomeTelephoneNumber");
                    comboBoxExportFileFields.Items.Add("HomeTelephoneNumber2");
                    comboBoxExportFileFields.Items.Add("IMAddress");
                    comboBoxExportFileFields.Items.Add("Initials");
                    comboBoxExportFileFields.Items.Add("ISDNNumber");
                    comboBoxExportFileFields.Items.Add("JobTitle");
                    comboBoxExportFileFields.Items.Add("MailingAddress");
                    comboBoxExportFileFields.Items.Add("Notes");
                    comboBoxExportFileFields.Items.Add("OtherAddressCity");
                    comboBoxExportFileFields.Items.Add("OtherAddressState");
                    comboBoxExportFileFields.Items.Add("OtherAddressCountry");
                    comboBoxExportFileFields.Items.Add("OtherAddressZip");
                    comboBoxExportFileFields.Items.Add("OtherAddress");
                    comboBoxExportFileFields.Items.Add("MiddleName");
                    comboBoxExportFileFields.Items.Add("MobileNumber");
                    comboBoxExportFileFields.Items.Add("Suffix");
                    comboBoxExportFileFields.Items.Add("TelexNumber");
                    comboBoxExportFileFields.Items.Add("Title");
                    comboBoxExportFileFields.Items.Add("WebPage");
                    comboBoxExportFileFields.Items.Add("NickName");
                    comboBoxExportFileFields.Items.Add("Profession");
                    comboBoxExportFileFields.Items.Add("ManagerName");
                    comboBoxExportFileFields.Items.Add("AssistantName");
                    comboBoxExportFileFields.Items.Add("RadioNumber");
                    comboBoxExportFileFields.Items.Add("Spouse / Partner Name");
                    comboBoxExportFileFields.Items.Add("Anniversary");
                    comboBoxExportFileFields.Items.Add("PrimaryNumber");
                    comboBoxExportFileFields.Items.Add("CallBackNumber");
                    comboBoxExportFileFields.Items.Add("OtherPostalCode");
                    comboBoxExportFileFields.Items.Add("OtherAddressStreet");
                    comboBoxExportFileFields.Items.Add("OtherTelephoneNumber");
                    comboBoxExportFileFields.Items.Add("OtherFaxNumber");
                    comboBoxExportFileFields.Items.Add("CompanyTelephoneNumber");
                    comboBoxExportFileFields.Items.Add("AssistantNumber");
                    comboBoxExportFileFields.Items.Add("CarNumber");
                    comboBoxExportFileFields.Items.Add("TTY/TTDNumber");
                    comboBoxExportFileFields.Items.Add("Prefix");
                    comboBoxExportFileFields.Items.Add("PageNumber");

                    // The spreadsheet column names are copied fresh from lstExcelItems each time
                    // the lists are filled.
                    comboBoxExcelFields.Items.Clear();
                    foreach (var item in lstExcelItems)
                    {
                        comboBoxExcelFields.Items.Add(item);
                    }
                    // When lstExcelItems is empty, selecting index 0 in comboBoxExcelFields
                    // throws. The exception is logged, and because the export list is already
                    // filled, later calls skip the fill until the next browse.
                    comboBoxExportFileFields.SelectedIndex = 0;
                    comboBoxExcelFields.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel Contacts Converter -> addValuesToComboBox()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// This function used to navigate backward in export option wizard.
        /// </summary>
        /// <param name="sender">Sender object reference</param>
        /// <param name="e">Event object reference.</param>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                // The counter is lowered before the checks, so a click on step 2 lands in the step
                // 1 case, and a click on step 4 (status) lands in the step 3 case.
                stepCount--;
                // Restoring "Next" means a later click on that button advances the step instead of
                // starting an export.
                btnNext.Text = "Next";
                if (stepCount == 1)
                {
                    // Back is disabled at step 1 because there is no earlier step.
                    btnBack.Enabled = false;
                    EnableTab(tabPageExportSettings, false);
                    EnableTab(tabPageColumnMapping, false);
                    EnableTab(tabPageStatus, false);
                    EnableTab(tabPageSelect, true);
                    tabControl.SelectedIndex = 0;
                }
                else if (stepCount == 2)
                {
                    // Next is enabled again here because the Convert branch disabled it when the
                    // export started.
                    btnNext.Enabled = true;
                    btnBack.Enabled = true;
                    EnableTab(tabPageSelect, false);
                    EnableTab(tabPageColumnMapping, false);
                    EnableTab(tabPageStatus, false);
                    EnableTab(tabPageExportSettings, true);
                    tabControl.SelectedIndex = 1;
                }
                else if (stepCount == 3)
                {
                    btnBack.Enabled = true;
                    EnableTab(tabPageSelect, false);
                    EnableTab(tabPageExportSettings, false);
                    EnableTab(tabPageStatus, false);
                    EnableTab(tabPageColumnMapping, true);
                    tabControl.SelectedIndex = 2;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Excel Contacts Converter -> btnBack_Click()", ex);
                m_objLogFile.Error("StackTrace: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// This function used to close file and re initialize Main UI.
        /// </summary>
        /// <param name="sender">Sender object reference</param>
        /// <param name="e">Event object reference</param>
        private void btnHome_Click(object sender, EventArgs e)
        {
            // Nothing is reset unless the user answers Yes.
            if (DialogResult.Yes == SysUtil.ShowAlert(strCompany, strProductName, "Do you want to export more files?", Choice.YesNo, IconType.Warning))
            {
                EnableTab(tabPageExportSettings, false);
                EnableTab(tabPageColumnMapping, false);
                EnableTab(tabPageStatus, false);
                EnableTab(tabPageSelect, true);

                btnClose.Visible = false;
                btnStop.Visible = false;
                btnHome.Visible = false;
                // Back is hidden until btnNext_Click shows it again on step 2.
                btnBack.Visible = false;
                btnNext.Text = "Next";
                btnNext.Enabled = true;
                // Clearing DataSource alone does not remove the manual columns, so they are
                // cleared below before the loop adds the 41 placeholders again.
                dataGridView1.DataSource = null;
                try
                {
                    // The source and destination paths are cleared, so the next run needs a new
                    // browse, and the Desktop default is set again at that point.
                    textBoxSourcePath.Text = null;
                   
                    textBoxSavingLocationPath.Text = null;
                    mappedBox.Items.Clear();
                    dicMapPropertyValue.Clear();
                    // Counters, the stop flag, the writer and the export info are all reset so
                    // that no state from the finished run reaches the next export.
                    dataGridView2.Rows.Clear();
                    btnStop.Enabled = true;
                    progressBarExport.Value = 0;
                    progressBarFileRead.Value = 0;
                    m_successCount = 0;
                    m_failCount = 0;
                    m_isStopProcess = false;
                    m_IWriterObj = null;
                    m_objExportInfo = null;

                    TotalItemCount = 0;

                    // The columns are removed and rebuilt the same way as in
                    // ExcelContactsConverter_Load: 41 columns and 40 rows.
                    dataGridView1.Columns.Clear();
                    for (int i = 0; i <= 40; i++)
                    {
                        AddColumn(i);
                    }

                    dataGridView1.Rows.Add(40);
                }
                catch (System.Exception ex)
                {

                }

                try
                {
                    if (TotalItemCount > 0)
                    {
                        GC.Collect();
                        GC.WaitForPendingFinalizers();

                        Marshal.ReleaseComObject(excelRange);
                        Marshal.ReleaseComObject(excelWorksheet);

                        excelWorkbook.Close(Type.Missing, Type.Missing, Type.Missing);
                        Marshal.ReleaseComObject(excelWorkbook);

                        excelApp.Quit();
                        Marshal.ReleaseComObject(excelApp);
                    }
                }
                catch (System.Exception ex)
                {

                }

                


                // Returns to the Select tab and puts stepCount back to 1, matching the state after
                // the form first loads.
                tabControl.SelectedIndex = 0;
                stepCount = 1;

                // When PST is still the checked format, its settings control is hosted again and
                // btnChange is labelled from NewFile, the same way btnNext_Click does it on step
                // 2.
                if (radioBtnPST.Checked == true)
                {
                    if (panelExportOptionSettings.Controls.Contains(PSTFilter.Instance) == false)
                    {
                        panelExportOptionSettings.Controls.Clear();
                        panelExportOptionSettings.Controls.Add(PSTFilter.Instance);
                        PSTFilter.Instance.Dock = DockStyle.Fill;
                       
                        PSTFilter.Instance.BringToFront();
                    }
                    else
                    {
                        panelExportOptionSettings.Controls.Clear();
                        panelExportOptionSettings.Controls.Add(PSTFilter.Instance);
                        PSTFilter.Instance.BringToFront();

                    }
                    if (radioBtnPST.Checked)
                    {
                        PSTFilter objPSTFilter = new PSTFilter();
                        m_singleFileForAllContacts = objPSTFilter.NewFile;
                        if (objPSTFilter.NewFile == false)
                        {
                            btnChange.Text = "Browse";
                        }

                        if (objPSTFilter.NewFile == true)
                        {
                            btnChange.Text = "Change";

                        }

                    }

                }
            }
        }

        /// <summary>
        /// This function is called when application closing.
        /// </summary>
        /// <param name="sender">Sender object reference</param>
        /// <param name="e">Event object reference</param>
        private void ExcelContactsConverterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Answering No cancels the close and leaves the form open with all its state
                // intact.
                if (SysUtil.ShowAlert(strCompany, strProductName, "Are you sure you want to close the application?", Choice.YesNo, IconType.Warning) == DialogResult.No)
                    e.Cancel = true;
                else
                {
                    string appname = "ExcelContactsConverter";
                    // Only this process matches; other running copies keep their work. After the
                    // Excel objects are released it is killed, which ends the application.
                    foreach (Process p in System.Diagnostics.Process.GetProcesses())
                    {
                        // The name is matched by prefix, but the Id comparison limits the match to
                        // the current process.
                        if (p.ProcessName.StartsWith(appname) && p.Id == Process.GetCurrentProcess().Id)
                        {
                            GC.Collect();
                            GC.WaitForPendingFinalizers();

                            Marshal.ReleaseComObject(excelRange);
                            Marshal.ReleaseComObject(excelWorksheet);

                            // Passes 0 for the first Close argument, while btnHome_Click passes
                            // Type.Missing there.
                            excelWorkbook.Close(0, Type.Missing, Type.Missing);
                            Marshal.ReleaseComObject(excelWorkbook);

                            excelApp.Quit();
                            Marshal.ReleaseComObject(excelApp);
                            // Killing the process ends it immediately, so no code that would
                            // normally run after the form closes gets to run. If any release above
                            // throws, the exception is ignored, Kill is skipped, and the form
                            // closes in the normal way.
                            p.Kill();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                
            }
        }

        /// <summary>
        /// This function used to stop exporting contacts.
        /// </summary>
        /// <param name="sender">Sender object reference</param>
        /// <param name="e">Event object reference.</param>
        private void btnStop_Click(object sender, EventArgs e)
        {
            // The flag and the status are changed only after the user confirms with Yes.
            if (DialogResult.Yes == SysUtil.ShowAlert(strCompany, strProductName, "Are you sure to stop exporting process?", Choice.YesNo, IconType.Warning))
            {
                // btnHome_Click sets this flag back to false when the wizard is reset.
                m_isStopProcess = true;
                m_exportStatus = "Completed";
            }
        }

    }
}

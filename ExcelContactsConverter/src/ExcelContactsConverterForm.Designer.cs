namespace ExcelContactsConverter
{
    partial class ExcelContactsConverterForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddFiletoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutUsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buyOnlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.checkPrerequisiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reactivateLicenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageSelect = new System.Windows.Forms.TabPage();
            this.SelectExcelFileLbl = new System.Windows.Forms.Label();
            this.textBoxSourcePath = new System.Windows.Forms.TextBox();
            this.btnFileBrowse = new System.Windows.Forms.Button();
            this.progressBarFileRead = new System.Windows.Forms.ProgressBar();
            this.lblRowCount = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ExcelFilePreviewLbl = new System.Windows.Forms.Label();
            this.tabPageExportSettings = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxExportOption = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelExportOption = new System.Windows.Forms.TableLayoutPanel();
            this.radioBtnPST = new System.Windows.Forms.RadioButton();
            this.radioBtnCSV = new System.Windows.Forms.RadioButton();
            this.radioBtnvCard = new System.Windows.Forms.RadioButton();
            this.radioBtnHTML = new System.Windows.Forms.RadioButton();
            this.radioBtnTXT = new System.Windows.Forms.RadioButton();
            this.radioBtnPDF = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panelExportOptionSettings = new System.Windows.Forms.Panel();
            this.panelExportOption = new System.Windows.Forms.Panel();
            this.SavingLocationPathLbl = new System.Windows.Forms.Label();
            this.textBoxSavingLocationPath = new System.Windows.Forms.TextBox();
            this.btnChange = new System.Windows.Forms.Button();
            this.tabPageColumnMapping = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.mappedBox = new System.Windows.Forms.ListBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.btnAutoMap = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.chkBoxAllowEmptyEmailAddress = new System.Windows.Forms.CheckBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.ExcelFieldsLbl = new System.Windows.Forms.Label();
            this.comboBoxExcelFields = new System.Windows.Forms.ComboBox();
            this.ExportFileFieldsLbl = new System.Windows.Forms.Label();
            this.comboBoxExportFileFields = new System.Windows.Forms.ComboBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.tabPageStatus = new System.Windows.Forms.TabPage();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ProgressLbl = new System.Windows.Forms.Label();
            this.progressBarExport = new System.Windows.Forms.ProgressBar();
            this.lblExportPercentage = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.DestinationPathLbl = new System.Windows.Forms.Label();
            this.lblDestinationPath = new System.Windows.Forms.LinkLabel();
            this.lblDestPath = new System.Windows.Forms.Label();
            this.panelFooter = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnHome = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.backgroundWorkerFileRead = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerExport = new System.ComponentModel.BackgroundWorker();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageSelect.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.tabPageExportSettings.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabPageColumnMapping.SuspendLayout();
            this.tabPageStatus.SuspendLayout();
            this.panelFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(800, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddFiletoolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            this.AddFiletoolStripMenuItem.Name = "AddFiletoolStripMenuItem";
            this.AddFiletoolStripMenuItem.Text = "&Add File";
            this.AddFiletoolStripMenuItem.Click += new System.EventHandler(this.AddFiletoolStripMenuItem_Click);
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpWebsiteToolStripMenuItem,
            this.aboutUsToolStripMenuItem,
            this.buyOnlineToolStripMenuItem,
            this.supportToolStripMenuItem1,
            this.checkPrerequisiteToolStripMenuItem,
            this.reactivateLicenseToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "&Help";
            this.helpWebsiteToolStripMenuItem.Name = "helpWebsiteToolStripMenuItem";
            this.helpWebsiteToolStripMenuItem.Text = "Help";
            this.helpWebsiteToolStripMenuItem.Click += new System.EventHandler(this.helpWebsiteToolStripMenuItem_Click);
            this.aboutUsToolStripMenuItem.Name = "aboutUsToolStripMenuItem";
            this.aboutUsToolStripMenuItem.Text = "About Us";
            this.aboutUsToolStripMenuItem.Click += new System.EventHandler(this.aboutUsToolStripMenuItem_Click);
            this.buyOnlineToolStripMenuItem.Name = "buyOnlineToolStripMenuItem";
            this.buyOnlineToolStripMenuItem.Text = "Buy Online";
            this.buyOnlineToolStripMenuItem.Click += new System.EventHandler(this.buyOnlineToolStripMenuItem_Click);
            this.supportToolStripMenuItem1.Name = "supportToolStripMenuItem1";
            this.supportToolStripMenuItem1.Text = "Support";
            this.supportToolStripMenuItem1.Click += new System.EventHandler(this.supportToolStripMenuItem1_Click);
            this.checkPrerequisiteToolStripMenuItem.Name = "checkPrerequisiteToolStripMenuItem";
            this.checkPrerequisiteToolStripMenuItem.Text = "Check Prerequisite";
            this.checkPrerequisiteToolStripMenuItem.Click += new System.EventHandler(this.checkPrerequisiteToolStripMenuItem_Click);
            this.reactivateLicenseToolStripMenuItem.Name = "reactivateLicenseToolStripMenuItem";
            this.reactivateLicenseToolStripMenuItem.Text = "Reactivate License";
            this.reactivateLicenseToolStripMenuItem.Click += new System.EventHandler(this.reactivateLicenseToolStripMenuItem_Click);
            // 
            // panel1: the header, with a blank picture
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 64);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 14F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(72, 8);
            this.label5.Name = "label5";
            this.label5.Text = "Excel Contacts Converter";
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(74, 40);
            this.label7.Name = "label7";
            this.label7.Text = "Export the contacts of a spreadsheet as PST, CSV, vCard, HTML, TXT or PDF.";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tabControl);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(6);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageSelect);
            this.tabControl.Controls.Add(this.tabPageExportSettings);
            this.tabControl.Controls.Add(this.tabPageColumnMapping);
            this.tabControl.Controls.Add(this.tabPageStatus);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(788, 414);
            // 
            // tabPageSelect
            // 
            this.tabPageSelect.Controls.Add(this.SelectExcelFileLbl);
            this.tabPageSelect.Controls.Add(this.textBoxSourcePath);
            this.tabPageSelect.Controls.Add(this.btnFileBrowse);
            this.tabPageSelect.Controls.Add(this.progressBarFileRead);
            this.tabPageSelect.Controls.Add(this.lblRowCount);
            this.tabPageSelect.Controls.Add(this.panel5);
            this.tabPageSelect.Name = "tabPageSelect";
            this.tabPageSelect.Size = new System.Drawing.Size(780, 388);
            this.tabPageSelect.Text = "Select";
            this.tabPageSelect.UseVisualStyleBackColor = true;
            this.SelectExcelFileLbl.AutoSize = true;
            this.SelectExcelFileLbl.Location = new System.Drawing.Point(10, 15);
            this.SelectExcelFileLbl.Name = "SelectExcelFileLbl";
            this.SelectExcelFileLbl.Text = "Select Excel file:";
            this.textBoxSourcePath.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxSourcePath.Location = new System.Drawing.Point(120, 12);
            this.textBoxSourcePath.Name = "textBoxSourcePath";
            this.textBoxSourcePath.ReadOnly = true;
            this.textBoxSourcePath.Size = new System.Drawing.Size(560, 20);
            this.btnFileBrowse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnFileBrowse.Location = new System.Drawing.Point(690, 10);
            this.btnFileBrowse.Name = "btnFileBrowse";
            this.btnFileBrowse.Size = new System.Drawing.Size(80, 24);
            this.btnFileBrowse.Text = "Browse";
            this.btnFileBrowse.Click += new System.EventHandler(this.btnFileBrowse_Click);
            this.progressBarFileRead.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.progressBarFileRead.Location = new System.Drawing.Point(120, 40);
            this.progressBarFileRead.Name = "progressBarFileRead";
            this.progressBarFileRead.Size = new System.Drawing.Size(560, 14);
            this.progressBarFileRead.Visible = false;
            this.lblRowCount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblRowCount.AutoSize = true;
            this.lblRowCount.Location = new System.Drawing.Point(580, 60);
            this.lblRowCount.Name = "lblRowCount";
            this.lblRowCount.Visible = false;
            this.panel5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel5.Controls.Add(this.dataGridView1);
            this.panel5.Controls.Add(this.ExcelFilePreviewLbl);
            this.panel5.Location = new System.Drawing.Point(10, 60);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(760, 320);
            this.ExcelFilePreviewLbl.Dock = System.Windows.Forms.DockStyle.Top;
            this.ExcelFilePreviewLbl.Name = "ExcelFilePreviewLbl";
            this.ExcelFilePreviewLbl.Size = new System.Drawing.Size(560, 20);
            this.ExcelFilePreviewLbl.Text = "Excel file preview";
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            // 
            // tabPageExportSettings
            // 
            this.tabPageExportSettings.Controls.Add(this.tableLayoutPanel1);
            this.tabPageExportSettings.Name = "tabPageExportSettings";
            this.tabPageExportSettings.Text = "Export Settings";
            this.tabPageExportSettings.UseVisualStyleBackColor = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.Controls.Add(this.groupBoxExportOption, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelExportOption, 0, 1);
            this.tableLayoutPanel1.SetColumnSpan(this.panelExportOption, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.groupBoxExportOption.Controls.Add(this.tableLayoutPanelExportOption);
            this.groupBoxExportOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxExportOption.Name = "groupBoxExportOption";
            this.groupBoxExportOption.Text = "Export as";
            this.tableLayoutPanelExportOption.ColumnCount = 1;
            this.tableLayoutPanelExportOption.RowCount = 6;
            this.tableLayoutPanelExportOption.Controls.Add(this.radioBtnPST, 0, 0);
            this.tableLayoutPanelExportOption.Controls.Add(this.radioBtnCSV, 0, 1);
            this.tableLayoutPanelExportOption.Controls.Add(this.radioBtnvCard, 0, 2);
            this.tableLayoutPanelExportOption.Controls.Add(this.radioBtnHTML, 0, 3);
            this.tableLayoutPanelExportOption.Controls.Add(this.radioBtnTXT, 0, 4);
            this.tableLayoutPanelExportOption.Controls.Add(this.radioBtnPDF, 0, 5);
            this.tableLayoutPanelExportOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelExportOption.Name = "tableLayoutPanelExportOption";
            this.radioBtnPST.AutoSize = true;
            this.radioBtnPST.Checked = true;
            this.radioBtnPST.Name = "radioBtnPST";
            this.radioBtnPST.Text = "PST (Outlook data file)";
            this.radioBtnPST.CheckedChanged += new System.EventHandler(this.radioBtnPST_CheckedChanged);
            this.radioBtnCSV.AutoSize = true;
            this.radioBtnCSV.Name = "radioBtnCSV";
            this.radioBtnCSV.Text = "CSV";
            this.radioBtnCSV.CheckedChanged += new System.EventHandler(this.radioBtnCSV_CheckedChanged);
            this.radioBtnvCard.AutoSize = true;
            this.radioBtnvCard.Name = "radioBtnvCard";
            this.radioBtnvCard.Text = "vCard";
            this.radioBtnvCard.CheckedChanged += new System.EventHandler(this.radioBtnvCard_CheckedChanged);
            this.radioBtnHTML.AutoSize = true;
            this.radioBtnHTML.Name = "radioBtnHTML";
            this.radioBtnHTML.Text = "HTML";
            this.radioBtnHTML.CheckedChanged += new System.EventHandler(this.radioBtnHTML_CheckedChanged);
            this.radioBtnTXT.AutoSize = true;
            this.radioBtnTXT.Name = "radioBtnTXT";
            this.radioBtnTXT.Text = "TXT";
            this.radioBtnTXT.CheckedChanged += new System.EventHandler(this.radioBtnTXT_CheckedChanged);
            this.radioBtnPDF.AutoSize = true;
            this.radioBtnPDF.Name = "radioBtnPDF";
            this.radioBtnPDF.Text = "PDF";
            this.radioBtnPDF.CheckedChanged += new System.EventHandler(this.radioBtnPDF_CheckedChanged);
            this.groupBox2.Controls.Add(this.panelExportOptionSettings);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Text = "Options";
            this.panelExportOptionSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExportOptionSettings.Name = "panelExportOptionSettings";
            this.panelExportOption.Size = new System.Drawing.Size(768, 54);
            this.panelExportOption.Controls.Add(this.SavingLocationPathLbl);
            this.panelExportOption.Controls.Add(this.textBoxSavingLocationPath);
            this.panelExportOption.Controls.Add(this.btnChange);
            this.panelExportOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExportOption.Name = "panelExportOption";
            this.SavingLocationPathLbl.AutoSize = true;
            this.SavingLocationPathLbl.Location = new System.Drawing.Point(4, 18);
            this.SavingLocationPathLbl.Name = "SavingLocationPathLbl";
            this.SavingLocationPathLbl.Text = "Saving location:";
            this.textBoxSavingLocationPath.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxSavingLocationPath.Location = new System.Drawing.Point(110, 15);
            this.textBoxSavingLocationPath.Name = "textBoxSavingLocationPath";
            this.textBoxSavingLocationPath.Size = new System.Drawing.Size(550, 20);
            this.textBoxSavingLocationPath.TextChanged += new System.EventHandler(this.textBoxSavingLocationPath_TextChanged);
            this.btnChange.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnChange.Location = new System.Drawing.Point(670, 13);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(80, 24);
            this.btnChange.Text = "Change";
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // tabPageColumnMapping
            // 
            this.tabPageColumnMapping.Controls.Add(this.panel7);
            this.tabPageColumnMapping.Controls.Add(this.panel9);
            this.tabPageColumnMapping.Controls.Add(this.panel11);
            this.tabPageColumnMapping.Name = "tabPageColumnMapping";
            this.tabPageColumnMapping.Text = "Column Mapping";
            this.tabPageColumnMapping.UseVisualStyleBackColor = true;
            this.panel11.Controls.Add(this.ExcelFieldsLbl);
            this.panel11.Controls.Add(this.comboBoxExcelFields);
            this.panel11.Controls.Add(this.ExportFileFieldsLbl);
            this.panel11.Controls.Add(this.comboBoxExportFileFields);
            this.panel11.Controls.Add(this.panel10);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(780, 70);
            this.ExcelFieldsLbl.AutoSize = true;
            this.ExcelFieldsLbl.Location = new System.Drawing.Point(10, 10);
            this.ExcelFieldsLbl.Name = "ExcelFieldsLbl";
            this.ExcelFieldsLbl.Text = "Excel fields";
            this.comboBoxExcelFields.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExcelFields.Location = new System.Drawing.Point(10, 32);
            this.comboBoxExcelFields.Name = "comboBoxExcelFields";
            this.comboBoxExcelFields.Size = new System.Drawing.Size(240, 21);
            this.ExportFileFieldsLbl.AutoSize = true;
            this.ExportFileFieldsLbl.Location = new System.Drawing.Point(270, 10);
            this.ExportFileFieldsLbl.Name = "ExportFileFieldsLbl";
            this.ExportFileFieldsLbl.Text = "Export file fields";
            this.comboBoxExportFileFields.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExportFileFields.Location = new System.Drawing.Point(270, 32);
            this.comboBoxExportFileFields.Name = "comboBoxExportFileFields";
            this.comboBoxExportFileFields.Size = new System.Drawing.Size(240, 21);
            this.panel10.Controls.Add(this.btnAdd);
            this.panel10.Controls.Add(this.btnRemove);
            this.panel10.Location = new System.Drawing.Point(530, 28);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(200, 30);
            this.btnAdd.Location = new System.Drawing.Point(0, 2);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(90, 24);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnRemove.Location = new System.Drawing.Point(100, 2);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(90, 24);
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            this.panel7.Controls.Add(this.mappedBox);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Name = "panel7";
            this.panel7.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.mappedBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mappedBox.Name = "mappedBox";
            this.panel9.Controls.Add(this.btnAutoMap);
            this.panel9.Controls.Add(this.btnSave);
            this.panel9.Controls.Add(this.btnLoad);
            this.panel9.Controls.Add(this.chkBoxAllowEmptyEmailAddress);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(780, 40);
            this.btnAutoMap.Location = new System.Drawing.Point(10, 8);
            this.btnAutoMap.Name = "btnAutoMap";
            this.btnAutoMap.Size = new System.Drawing.Size(90, 24);
            this.btnAutoMap.Text = "Auto Map";
            this.btnAutoMap.Click += new System.EventHandler(this.btnAutoMap_Click);
            this.btnSave.Location = new System.Drawing.Point(110, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 24);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnLoad.Location = new System.Drawing.Point(210, 8);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(90, 24);
            this.btnLoad.Text = "Load";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            this.chkBoxAllowEmptyEmailAddress.AutoSize = true;
            this.chkBoxAllowEmptyEmailAddress.Location = new System.Drawing.Point(320, 11);
            this.chkBoxAllowEmptyEmailAddress.Name = "chkBoxAllowEmptyEmailAddress";
            this.chkBoxAllowEmptyEmailAddress.Text = "Allow empty e-mail address";
            this.chkBoxAllowEmptyEmailAddress.CheckedChanged += new System.EventHandler(this.chkBoxAllowEmptyEmailAddress_CheckedChanged);
            // 
            // tabPageStatus
            // 
            this.tabPageStatus.Controls.Add(this.dataGridView2);
            this.tabPageStatus.Controls.Add(this.panel4);
            this.tabPageStatus.Controls.Add(this.panel6);
            this.tabPageStatus.Name = "tabPageStatus";
            this.tabPageStatus.Text = "Status";
            this.tabPageStatus.UseVisualStyleBackColor = true;
            this.panel6.Controls.Add(this.DestinationPathLbl);
            this.panel6.Controls.Add(this.lblDestinationPath);
            this.panel6.Controls.Add(this.lblDestPath);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(780, 50);
            this.DestinationPathLbl.AutoSize = true;
            this.DestinationPathLbl.Location = new System.Drawing.Point(10, 8);
            this.DestinationPathLbl.Name = "DestinationPathLbl";
            this.DestinationPathLbl.Text = "Destination path:";
            this.lblDestinationPath.AutoSize = true;
            this.lblDestinationPath.Location = new System.Drawing.Point(120, 8);
            this.lblDestinationPath.Name = "lblDestinationPath";
            this.lblDestinationPath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDestinationPath_LinkClicked);
            this.lblDestPath.AutoSize = true;
            this.lblDestPath.Location = new System.Drawing.Point(10, 28);
            this.lblDestPath.Name = "lblDestPath";
            this.lblDestPath.Text = "Click the path to open it.";
            this.panel4.Controls.Add(this.ProgressLbl);
            this.panel4.Controls.Add(this.progressBarExport);
            this.panel4.Controls.Add(this.lblExportPercentage);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(780, 40);
            this.ProgressLbl.AutoSize = true;
            this.ProgressLbl.Location = new System.Drawing.Point(10, 10);
            this.ProgressLbl.Name = "ProgressLbl";
            this.ProgressLbl.Text = "Progress:";
            this.progressBarExport.Location = new System.Drawing.Point(120, 8);
            this.progressBarExport.Name = "progressBarExport";
            this.progressBarExport.Size = new System.Drawing.Size(540, 18);
            this.progressBarExport.Visible = false;
            this.lblExportPercentage.AutoSize = true;
            this.lblExportPercentage.Location = new System.Drawing.Point(670, 10);
            this.lblExportPercentage.Name = "lblExportPercentage";
            this.lblExportPercentage.Text = "0%";
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column4,
            this.Column5});
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersVisible = false;
            this.Column1.HeaderText = "File";
            this.Column1.Name = "Column1";
            this.Column2.HeaderText = "Exported";
            this.Column2.Name = "Column2";
            this.Column4.HeaderText = "Failed";
            this.Column4.Name = "Column4";
            this.Column5.HeaderText = "Status";
            this.Column5.Name = "Column5";
            // 
            // panelFooter
            // 
            this.panelFooter.Controls.Add(this.btnBack);
            this.panelFooter.Controls.Add(this.btnNext);
            this.panelFooter.Controls.Add(this.btnStop);
            this.panelFooter.Controls.Add(this.btnHome);
            this.panelFooter.Controls.Add(this.btnClose);
            this.panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFooter.Name = "panelFooter";
            this.panelFooter.Size = new System.Drawing.Size(800, 44);
            this.btnHome.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnHome.Location = new System.Drawing.Point(350, 10);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(80, 26);
            this.btnHome.Text = "Home";
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            this.btnStop.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnStop.Location = new System.Drawing.Point(440, 10);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(80, 26);
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnBack.Location = new System.Drawing.Point(530, 10);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(80, 26);
            this.btnBack.Text = "Back";
            this.btnBack.Visible = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnNext.Location = new System.Drawing.Point(620, 10);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(80, 26);
            this.btnNext.Text = "Next";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.Location = new System.Drawing.Point(710, 10);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 26);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // backgroundWorkerFileRead
            // 
            this.backgroundWorkerFileRead.WorkerReportsProgress = true;
            this.backgroundWorkerFileRead.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerFileRead_DoWork);
            this.backgroundWorkerFileRead.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerFileRead_ProgressChanged);
            this.backgroundWorkerFileRead.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerFileRead_RunWorkerCompleted);
            // 
            // backgroundWorkerExport
            // 
            this.backgroundWorkerExport.WorkerReportsProgress = true;
            this.backgroundWorkerExport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerExport_DoWork);
            this.backgroundWorkerExport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerExport_ProgressChanged);
            this.backgroundWorkerExport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerExport_RunWorkerCompleted);
            // 
            // ExcelContactsConverterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panelFooter);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(760, 520);
            this.Name = "ExcelContactsConverterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Excel Contacts Converter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExcelContactsConverterForm_FormClosing);
            this.Load += new System.EventHandler(this.ExcelContactsConverter_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.panel5.ResumeLayout(false);
            this.tabPageSelect.ResumeLayout(false);
            this.tabPageSelect.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabPageExportSettings.ResumeLayout(false);
            this.tabPageColumnMapping.ResumeLayout(false);
            this.tabPageStatus.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panelFooter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

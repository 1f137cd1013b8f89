namespace WellaVio.AppManager
{
    partial class SettingsControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.metroStyleExtender = new MetroFramework.Components.MetroStyleExtender(this.components);
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.lblSettings = new MetroFramework.Controls.MetroLabel();
            this.btnCancel = new MetroFramework.Controls.MetroButton();
            this.tabControl = new MetroFramework.Controls.MetroTabControl();
            this.tabGeneral = new MetroFramework.Controls.MetroTabPage();
            this.cbMinimizeOnClose = new MetroFramework.Controls.MetroCheckBox();
            this.btnSelectDownloadPath = new MetroFramework.Controls.MetroButton();
            this.lblDarkModeOnOff = new MetroFramework.Controls.MetroLabel();
            this.lnkOpenDownloadPath = new MetroFramework.Controls.MetroLink();
            this.lblDownloadToCaption = new MetroFramework.Controls.MetroLabel();
            this.lblDarkMode = new MetroFramework.Controls.MetroLabel();
            this.tglDarkMode = new MetroFramework.Controls.MetroToggle();
            this.lblTheme = new MetroFramework.Controls.MetroLabel();
            this.cboTheme = new MetroFramework.Controls.MetroComboBox();
            this.lblBehaviour = new MetroFramework.Controls.MetroLabel();
            this.lblDownloadsTitle = new MetroFramework.Controls.MetroLabel();
            this.lblUserInterface = new MetroFramework.Controls.MetroLabel();
            this.lblLanguage = new MetroFramework.Controls.MetroLabel();
            this.cbLanguage = new MetroFramework.Controls.MetroComboBox();
            this.tabCustomLocations = new MetroFramework.Controls.MetroTabPage();
            this.btnRemoveLocation = new MetroFramework.Controls.MetroButton();
            this.btnAddLocation = new MetroFramework.Controls.MetroButton();
            this.gridLocations = new MetroFramework.Controls.MetroGrid();
            this.colLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRecurse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblCustomLocationText = new MetroFramework.Controls.MetroLabel();
            this.tabConnection = new MetroFramework.Controls.MetroTabPage();
            this.lblProxySettings = new MetroFramework.Controls.MetroLabel();
            this.btnConnectionTest = new MetroFramework.Controls.MetroButton();
            this.txtConnectionDomain = new MetroFramework.Controls.MetroTextBox();
            this.lblConnectionDomain = new MetroFramework.Controls.MetroLabel();
            this.txtConnectionPassword = new MetroFramework.Controls.MetroTextBox();
            this.lblConnectionPassword = new MetroFramework.Controls.MetroLabel();
            this.txtConnectionUsername = new MetroFramework.Controls.MetroTextBox();
            this.lblConnectionUsername = new MetroFramework.Controls.MetroLabel();
            this.txtConnectionPort = new MetroFramework.Controls.MetroTextBox();
            this.lblConnectionPort = new MetroFramework.Controls.MetroLabel();
            this.lblConnectionAddress = new MetroFramework.Controls.MetroLabel();
            this.txtConnectionAddress = new MetroFramework.Controls.MetroTextBox();
            this.rbConnectionManualProxy = new MetroFramework.Controls.MetroRadioButton();
            this.rbConnectionAutoProxy = new MetroFramework.Controls.MetroRadioButton();
            this.rbConnectionDirect = new MetroFramework.Controls.MetroRadioButton();
            this.tabBackgroundScanning = new MetroFramework.Controls.MetroTabPage();
            this.cbBackgroundUpdateCheck = new MetroFramework.Controls.MetroCheckBox();
            this.lblScanDaily = new MetroFramework.Controls.MetroLabel();
            this.cboScanDailyAt = new MetroFramework.Controls.MetroComboBox();
            this.lblScheduling = new MetroFramework.Controls.MetroLabel();
            this.cbAdvancedStartWithWindows = new MetroFramework.Controls.MetroCheckBox();
            this.btnApply = new MetroFramework.Controls.MetroButton();
            this.tabControl.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabCustomLocations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLocations)).BeginInit();
            this.tabConnection.SuspendLayout();
            this.tabBackgroundScanning.SuspendLayout();
            this.SuspendLayout();
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.ShowNewFolderButton = false;
            // 
            // lblSettings
            // 
            this.lblSettings.AutoSize = true;
            this.lblSettings.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lblSettings.Location = new System.Drawing.Point(18, 16);
            this.lblSettings.Name = "lblSettings";
            this.lblSettings.Size = new System.Drawing.Size(71, 25);
            this.lblSettings.TabIndex = 6;
            this.lblSettings.Text = "Settings";
            this.lblSettings.UseStyleColors = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(455, 421);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseSelectable = true;
            this.btnCancel.UseStyleColors = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabGeneral);
            this.tabControl.Controls.Add(this.tabCustomLocations);
            this.tabControl.Controls.Add(this.tabConnection);
            this.tabControl.Controls.Add(this.tabBackgroundScanning);
            this.tabControl.Location = new System.Drawing.Point(18, 44);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 2;
            this.tabControl.Size = new System.Drawing.Size(541, 371);
            this.tabControl.TabIndex = 2;
            this.tabControl.UseSelectable = true;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.cbMinimizeOnClose);
            this.tabGeneral.Controls.Add(this.btnSelectDownloadPath);
            this.tabGeneral.Controls.Add(this.lblDarkModeOnOff);
            this.tabGeneral.Controls.Add(this.lnkOpenDownloadPath);
            this.tabGeneral.Controls.Add(this.lblDownloadToCaption);
            this.tabGeneral.Controls.Add(this.lblDarkMode);
            this.tabGeneral.Controls.Add(this.tglDarkMode);
            this.tabGeneral.Controls.Add(this.lblTheme);
            this.tabGeneral.Controls.Add(this.cboTheme);
            this.tabGeneral.Controls.Add(this.lblBehaviour);
            this.tabGeneral.Controls.Add(this.lblDownloadsTitle);
            this.tabGeneral.Controls.Add(this.lblUserInterface);
            this.tabGeneral.Controls.Add(this.lblLanguage);
            this.tabGeneral.Controls.Add(this.cbLanguage);
            this.tabGeneral.HorizontalScrollbarBarColor = true;
            this.tabGeneral.HorizontalScrollbarHighlightOnWheel = false;
            this.tabGeneral.HorizontalScrollbarSize = 10;
            this.tabGeneral.Location = new System.Drawing.Point(4, 38);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(533, 329);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "General";
            this.tabGeneral.VerticalScrollbarBarColor = true;
            this.tabGeneral.VerticalScrollbarHighlightOnWheel = false;
            this.tabGeneral.VerticalScrollbarSize = 10;
            // 
            // cbMinimizeOnClose
            // 
            this.cbMinimizeOnClose.AutoSize = true;
            this.cbMinimizeOnClose.Location = new System.Drawing.Point(23, 195);
            this.cbMinimizeOnClose.Name = "cbMinimizeOnClose";
            this.cbMinimizeOnClose.Size = new System.Drawing.Size(119, 15);
            this.cbMinimizeOnClose.TabIndex = 17;
            this.cbMinimizeOnClose.Text = "Minimize on close";
            this.cbMinimizeOnClose.UseCustomForeColor = true;
            this.cbMinimizeOnClose.UseSelectable = true;
            this.cbMinimizeOnClose.CheckedChanged += new System.EventHandler(this.cbMinimizeOnClose_CheckedChanged);
            // 
            // btnSelectDownloadPath
            // 
            this.btnSelectDownloadPath.Location = new System.Drawing.Point(442, 249);
            this.btnSelectDownloadPath.Name = "btnSelectDownloadPath";
            this.btnSelectDownloadPath.Size = new System.Drawing.Size(91, 23);
            this.btnSelectDownloadPath.TabIndex = 16;
            this.btnSelectDownloadPath.Text = ". . .";
            this.btnSelectDownloadPath.UseSelectable = true;
            this.btnSelectDownloadPath.Click += new System.EventHandler(this.btnSelectDownloadPath_Click);
            // 
            // lblDarkModeOnOff
            // 
            this.lblDarkModeOnOff.Location = new System.Drawing.Point(99, 132);
            this.lblDarkModeOnOff.MinimumSize = new System.Drawing.Size(170, 0);
            this.lblDarkModeOnOff.Name = "lblDarkModeOnOff";
            this.lblDarkModeOnOff.Size = new System.Drawing.Size(170, 19);
            this.lblDarkModeOnOff.TabIndex = 15;
            this.lblDarkModeOnOff.Text = "Off";
            this.lblDarkModeOnOff.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lnkOpenDownloadPath
            // 
            this.lnkOpenDownloadPath.Location = new System.Drawing.Point(14, 299);
            this.lnkOpenDownloadPath.Name = "lnkOpenDownloadPath";
            this.lnkOpenDownloadPath.Size = new System.Drawing.Size(199, 23);
            this.lnkOpenDownloadPath.TabIndex = 14;
            this.lnkOpenDownloadPath.Text = "Open Download Folder";
            this.lnkOpenDownloadPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkOpenDownloadPath.UseSelectable = true;
            this.lnkOpenDownloadPath.UseStyleColors = true;
            this.lnkOpenDownloadPath.Click += new System.EventHandler(this.lnkOpenDownloadPath_Click);
            // 
            // lblDownloadToCaption
            // 
            this.lblDownloadToCaption.Location = new System.Drawing.Point(14, 249);
            this.lblDownloadToCaption.Name = "lblDownloadToCaption";
            this.lblDownloadToCaption.Size = new System.Drawing.Size(422, 44);
            this.lblDownloadToCaption.TabIndex = 12;
            this.lblDownloadToCaption.Text = "Downloaded files will be saved in {0}";
            this.lblDownloadToCaption.WrapToLine = true;
            // 
            // lblDarkMode
            // 
            this.lblDarkMode.AutoSize = true;
            this.lblDarkMode.Location = new System.Drawing.Point(19, 134);
            this.lblDarkMode.Name = "lblDarkMode";
            this.lblDarkMode.Size = new System.Drawing.Size(78, 19);
            this.lblDarkMode.TabIndex = 12;
            this.lblDarkMode.Text = "Dark Mode:";
            // 
            // tglDarkMode
            // 
            this.tglDarkMode.AutoSize = true;
            this.tglDarkMode.DisplayStatus = false;
            this.tglDarkMode.Location = new System.Drawing.Point(275, 134);
            this.tglDarkMode.Name = "tglDarkMode";
            this.tglDarkMode.Size = new System.Drawing.Size(50, 17);
            this.tglDarkMode.TabIndex = 11;
            this.tglDarkMode.Text = "Off";
            this.tglDarkMode.UseCustomForeColor = true;
            this.tglDarkMode.UseSelectable = true;
            this.tglDarkMode.CheckedChanged += new System.EventHandler(this.tglDarkMode_CheckedChanged);
            // 
            // lblTheme
            // 
            this.lblTheme.AutoSize = true;
            this.lblTheme.Location = new System.Drawing.Point(19, 91);
            this.lblTheme.Name = "lblTheme";
            this.lblTheme.Size = new System.Drawing.Size(52, 19);
            this.lblTheme.TabIndex = 10;
            this.lblTheme.Text = "Theme:";
            // 
            // cboTheme
            // 
            this.cboTheme.FormattingEnabled = true;
            this.cboTheme.ItemHeight = 23;
            this.cboTheme.Location = new System.Drawing.Point(106, 88);
            this.cboTheme.Name = "cboTheme";
            this.cboTheme.Size = new System.Drawing.Size(219, 29);
            this.cboTheme.TabIndex = 9;
            this.cboTheme.UseSelectable = true;
            this.cboTheme.SelectedIndexChanged += new System.EventHandler(this.cboTheme_SelectedIndexChanged);
            // 
            // lblBehaviour
            // 
            this.lblBehaviour.AutoSize = true;
            this.lblBehaviour.Location = new System.Drawing.Point(3, 169);
            this.lblBehaviour.Name = "lblBehaviour";
            this.lblBehaviour.Size = new System.Drawing.Size(67, 19);
            this.lblBehaviour.TabIndex = 8;
            this.lblBehaviour.Text = "Behaviour";
            this.lblBehaviour.UseStyleColors = true;
            // 
            // lblDownloadsTitle
            // 
            this.lblDownloadsTitle.AutoSize = true;
            this.lblDownloadsTitle.Location = new System.Drawing.Point(3, 218);
            this.lblDownloadsTitle.Name = "lblDownloadsTitle";
            this.lblDownloadsTitle.Size = new System.Drawing.Size(73, 19);
            this.lblDownloadsTitle.TabIndex = 8;
            this.lblDownloadsTitle.Text = "Downloads";
            this.lblDownloadsTitle.UseStyleColors = true;
            // 
            // lblUserInterface
            // 
            this.lblUserInterface.AutoSize = true;
            this.lblUserInterface.Location = new System.Drawing.Point(3, 10);
            this.lblUserInterface.Name = "lblUserInterface";
            this.lblUserInterface.Size = new System.Drawing.Size(89, 19);
            this.lblUserInterface.TabIndex = 8;
            this.lblUserInterface.Text = "User Interface";
            this.lblUserInterface.UseStyleColors = true;
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Location = new System.Drawing.Point(19, 47);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(69, 19);
            this.lblLanguage.TabIndex = 3;
            this.lblLanguage.Text = "Language:";
            this.lblLanguage.Click += new System.EventHandler(this.lblLanguage_Click);
            // 
            // cbLanguage
            // 
            this.cbLanguage.FormattingEnabled = true;
            this.cbLanguage.ItemHeight = 23;
            this.cbLanguage.Location = new System.Drawing.Point(106, 44);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(219, 29);
            this.cbLanguage.TabIndex = 2;
            this.cbLanguage.UseSelectable = true;
            this.cbLanguage.SelectedIndexChanged += new System.EventHandler(this.cbLanguage_SelectedIndexChanged);
            // 
            // tabCustomLocations
            // 
            this.tabCustomLocations.Controls.Add(this.btnRemoveLocation);
            this.tabCustomLocations.Controls.Add(this.btnAddLocation);
            this.tabCustomLocations.Controls.Add(this.gridLocations);
            this.tabCustomLocations.Controls.Add(this.lblCustomLocationText);
            this.tabCustomLocations.HorizontalScrollbarBarColor = true;
            this.tabCustomLocations.HorizontalScrollbarHighlightOnWheel = false;
            this.tabCustomLocations.HorizontalScrollbarSize = 10;
            this.tabCustomLocations.Location = new System.Drawing.Point(4, 38);
            this.tabCustomLocations.Name = "tabCustomLocations";
            this.tabCustomLocations.Size = new System.Drawing.Size(533, 329);
            this.tabCustomLocations.TabIndex = 2;
            this.tabCustomLocations.Text = "Custom Locations";
            this.tabCustomLocations.VerticalScrollbarBarColor = true;
            this.tabCustomLocations.VerticalScrollbarHighlightOnWheel = false;
            this.tabCustomLocations.VerticalScrollbarSize = 10;
            // 
            // btnRemoveLocation
            // 
            this.btnRemoveLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnRemoveLocation.Location = new System.Drawing.Point(111, 272);
            this.btnRemoveLocation.Name = "btnRemoveLocation";
            this.btnRemoveLocation.Size = new System.Drawing.Size(96, 23);
            this.btnRemoveLocation.TabIndex = 5;
            this.btnRemoveLocation.Text = "Del";
            this.btnRemoveLocation.UseSelectable = true;
            this.btnRemoveLocation.Click += new System.EventHandler(this.btnRemoveLocation_Click);
            // 
            // btnAddLocation
            // 
            this.btnAddLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnAddLocation.Location = new System.Drawing.Point(11, 272);
            this.btnAddLocation.Name = "btnAddLocation";
            this.btnAddLocation.Size = new System.Drawing.Size(94, 23);
            this.btnAddLocation.TabIndex = 4;
            this.btnAddLocation.Text = "Add";
            this.btnAddLocation.UseSelectable = true;
            this.btnAddLocation.Click += new System.EventHandler(this.btnAddLocation_Click);
            // 
            // gridLocations
            // 
            this.gridLocations.AllowUserToAddRows = false;
            this.gridLocations.AllowUserToDeleteRows = false;
            this.gridLocations.AllowUserToResizeColumns = false;
            this.gridLocations.AllowUserToResizeRows = false;
            this.gridLocations.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridLocations.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridLocations.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gridLocations.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridLocations.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridLocations.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridLocations.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridLocations.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridLocations.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLocation,
            this.colRecurse});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridLocations.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridLocations.EnableHeadersVisualStyles = false;
            this.gridLocations.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridLocations.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gridLocations.Location = new System.Drawing.Point(3, 105);
            this.gridLocations.Name = "gridLocations";
            this.gridLocations.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridLocations.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridLocations.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridLocations.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridLocations.Size = new System.Drawing.Size(506, 161);
            this.gridLocations.TabIndex = 3;
            // 
            // colLocation
            // 
            this.colLocation.HeaderText = "Location";
            this.colLocation.Name = "colLocation";
            this.colLocation.ReadOnly = true;
            // 
            // colRecurse
            // 
            this.colRecurse.HeaderText = "Recurse";
            this.colRecurse.Name = "colRecurse";
            this.colRecurse.ReadOnly = true;
            // 
            // lblCustomLocationText
            // 
            this.lblCustomLocationText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCustomLocationText.Location = new System.Drawing.Point(3, 10);
            this.lblCustomLocationText.Name = "lblCustomLocationText";
            this.lblCustomLocationText.Size = new System.Drawing.Size(517, 92);
            this.lblCustomLocationText.TabIndex = 2;
            this.lblCustomLocationText.Text = "metroLabel1";
            this.lblCustomLocationText.WrapToLine = true;
            // 
            // tabConnection
            // 
            this.tabConnection.Controls.Add(this.lblProxySettings);
            this.tabConnection.Controls.Add(this.btnConnectionTest);
            this.tabConnection.Controls.Add(this.txtConnectionDomain);
            this.tabConnection.Controls.Add(this.lblConnectionDomain);
            this.tabConnection.Controls.Add(this.txtConnectionPassword);
            this.tabConnection.Controls.Add(this.lblConnectionPassword);
            this.tabConnection.Controls.Add(this.txtConnectionUsername);
            this.tabConnection.Controls.Add(this.lblConnectionUsername);
            this.tabConnection.Controls.Add(this.txtConnectionPort);
            this.tabConnection.Controls.Add(this.lblConnectionPort);
            this.tabConnection.Controls.Add(this.lblConnectionAddress);
            this.tabConnection.Controls.Add(this.txtConnectionAddress);
            this.tabConnection.Controls.Add(this.rbConnectionManualProxy);
            this.tabConnection.Controls.Add(this.rbConnectionAutoProxy);
            this.tabConnection.Controls.Add(this.rbConnectionDirect);
            this.tabConnection.HorizontalScrollbarBarColor = true;
            this.tabConnection.HorizontalScrollbarHighlightOnWheel = false;
            this.tabConnection.HorizontalScrollbarSize = 10;
            this.tabConnection.Location = new System.Drawing.Point(4, 38);
            this.tabConnection.Name = "tabConnection";
            this.tabConnection.Size = new System.Drawing.Size(533, 329);
            this.tabConnection.TabIndex = 3;
            this.tabConnection.Text = "Connection";
            this.tabConnection.UseCustomForeColor = true;
            this.tabConnection.VerticalScrollbarBarColor = true;
            this.tabConnection.VerticalScrollbarHighlightOnWheel = false;
            this.tabConnection.VerticalScrollbarSize = 10;
            // 
            // lblProxySettings
            // 
            this.lblProxySettings.AutoSize = true;
            this.lblProxySettings.Location = new System.Drawing.Point(3, 10);
            this.lblProxySettings.Name = "lblProxySettings";
            this.lblProxySettings.Size = new System.Drawing.Size(91, 19);
            this.lblProxySettings.TabIndex = 12;
            this.lblProxySettings.Text = "Proxy Settings";
            this.lblProxySettings.UseStyleColors = true;
            // 
            // btnConnectionTest
            // 
            this.btnConnectionTest.Location = new System.Drawing.Point(14, 280);
            this.btnConnectionTest.Name = "btnConnectionTest";
            this.btnConnectionTest.Size = new System.Drawing.Size(130, 23);
            this.btnConnectionTest.TabIndex = 11;
            this.btnConnectionTest.Text = "Test Your Connection";
            this.btnConnectionTest.UseSelectable = true;
            this.btnConnectionTest.UseStyleColors = true;
            this.btnConnectionTest.Click += new System.EventHandler(this.btnConnectionTest_Click);
            // 
            // txtConnectionDomain
            // 
            this.txtConnectionDomain.Lines = new string[0];
            this.txtConnectionDomain.Location = new System.Drawing.Point(144, 215);
            this.txtConnectionDomain.MaxLength = 32767;
            this.txtConnectionDomain.Name = "txtConnectionDomain";
            this.txtConnectionDomain.PasswordChar = '\0';
            this.txtConnectionDomain.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtConnectionDomain.SelectedText = "";
            this.txtConnectionDomain.Size = new System.Drawing.Size(166, 23);
            this.txtConnectionDomain.TabIndex = 10;
            this.txtConnectionDomain.UseSelectable = true;
            this.txtConnectionDomain.TextChanged += new System.EventHandler(this.txtConnectionDomain_TextChanged);
            // 
            // lblConnectionDomain
            // 
            this.lblConnectionDomain.AutoSize = true;
            this.lblConnectionDomain.Location = new System.Drawing.Point(45, 220);
            this.lblConnectionDomain.Name = "lblConnectionDomain";
            this.lblConnectionDomain.Size = new System.Drawing.Size(55, 19);
            this.lblConnectionDomain.TabIndex = 5;
            this.lblConnectionDomain.Text = "Domain";
            // 
            // txtConnectionPassword
            // 
            this.txtConnectionPassword.Lines = new string[0];
            this.txtConnectionPassword.Location = new System.Drawing.Point(144, 186);
            this.txtConnectionPassword.MaxLength = 32767;
            this.txtConnectionPassword.Name = "txtConnectionPassword";
            this.txtConnectionPassword.PasswordChar = '*';
            this.txtConnectionPassword.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtConnectionPassword.SelectedText = "";
            this.txtConnectionPassword.Size = new System.Drawing.Size(166, 23);
            this.txtConnectionPassword.TabIndex = 9;
            this.txtConnectionPassword.UseSelectable = true;
            this.txtConnectionPassword.TextChanged += new System.EventHandler(this.txtConnectionPassword_TextChanged);
            // 
            // lblConnectionPassword
            // 
            this.lblConnectionPassword.AutoSize = true;
            this.lblConnectionPassword.Location = new System.Drawing.Point(45, 191);
            this.lblConnectionPassword.Name = "lblConnectionPassword";
            this.lblConnectionPassword.Size = new System.Drawing.Size(63, 19);
            this.lblConnectionPassword.TabIndex = 5;
            this.lblConnectionPassword.Text = "Password";
            // 
            // txtConnectionUsername
            // 
            this.txtConnectionUsername.Lines = new string[0];
            this.txtConnectionUsername.Location = new System.Drawing.Point(144, 157);
            this.txtConnectionUsername.MaxLength = 32767;
            this.txtConnectionUsername.Name = "txtConnectionUsername";
            this.txtConnectionUsername.PasswordChar = '\0';
            this.txtConnectionUsername.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtConnectionUsername.SelectedText = "";
            this.txtConnectionUsername.Size = new System.Drawing.Size(166, 23);
            this.txtConnectionUsername.TabIndex = 8;
            this.txtConnectionUsername.UseSelectable = true;
            this.txtConnectionUsername.TextChanged += new System.EventHandler(this.txtConnectionUsername_TextChanged);
            // 
            // lblConnectionUsername
            // 
            this.lblConnectionUsername.AutoSize = true;
            this.lblConnectionUsername.Location = new System.Drawing.Point(45, 162);
            this.lblConnectionUsername.Name = "lblConnectionUsername";
            this.lblConnectionUsername.Size = new System.Drawing.Size(72, 19);
            this.lblConnectionUsername.TabIndex = 5;
            this.lblConnectionUsername.Text = "User name";
            // 
            // txtConnectionPort
            // 
            this.txtConnectionPort.Lines = new string[0];
            this.txtConnectionPort.Location = new System.Drawing.Point(144, 128);
            this.txtConnectionPort.MaxLength = 32767;
            this.txtConnectionPort.Name = "txtConnectionPort";
            this.txtConnectionPort.PasswordChar = '\0';
            this.txtConnectionPort.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtConnectionPort.SelectedText = "";
            this.txtConnectionPort.Size = new System.Drawing.Size(50, 23);
            this.txtConnectionPort.TabIndex = 7;
            this.txtConnectionPort.UseSelectable = true;
            this.txtConnectionPort.TextChanged += new System.EventHandler(this.txtConnectionPort_TextChanged);
            // 
            // lblConnectionPort
            // 
            this.lblConnectionPort.AutoSize = true;
            this.lblConnectionPort.Location = new System.Drawing.Point(45, 133);
            this.lblConnectionPort.Name = "lblConnectionPort";
            this.lblConnectionPort.Size = new System.Drawing.Size(34, 19);
            this.lblConnectionPort.TabIndex = 5;
            this.lblConnectionPort.Text = "Port";
            // 
            // lblConnectionAddress
            // 
            this.lblConnectionAddress.AutoSize = true;
            this.lblConnectionAddress.Location = new System.Drawing.Point(45, 98);
            this.lblConnectionAddress.Name = "lblConnectionAddress";
            this.lblConnectionAddress.Size = new System.Drawing.Size(56, 19);
            this.lblConnectionAddress.TabIndex = 4;
            this.lblConnectionAddress.Text = "Address";
            // 
            // txtConnectionAddress
            // 
            this.txtConnectionAddress.Lines = new string[0];
            this.txtConnectionAddress.Location = new System.Drawing.Point(144, 98);
            this.txtConnectionAddress.MaxLength = 32767;
            this.txtConnectionAddress.Name = "txtConnectionAddress";
            this.txtConnectionAddress.PasswordChar = '\0';
            this.txtConnectionAddress.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtConnectionAddress.SelectedText = "";
            this.txtConnectionAddress.Size = new System.Drawing.Size(166, 23);
            this.txtConnectionAddress.TabIndex = 6;
            this.txtConnectionAddress.UseSelectable = true;
            this.txtConnectionAddress.TextChanged += new System.EventHandler(this.txtConnectionAddress_TextChanged);
            // 
            // rbConnectionManualProxy
            // 
            this.rbConnectionManualProxy.AutoSize = true;
            this.rbConnectionManualProxy.Location = new System.Drawing.Point(14, 77);
            this.rbConnectionManualProxy.Name = "rbConnectionManualProxy";
            this.rbConnectionManualProxy.Size = new System.Drawing.Size(158, 15);
            this.rbConnectionManualProxy.TabIndex = 5;
            this.rbConnectionManualProxy.Text = "Manual proxy connection";
            this.rbConnectionManualProxy.UseCustomForeColor = true;
            this.rbConnectionManualProxy.UseSelectable = true;
            this.rbConnectionManualProxy.CheckedChanged += new System.EventHandler(this.rbConnectionManualProxy_CheckedChanged);
            // 
            // rbConnectionAutoProxy
            // 
            this.rbConnectionAutoProxy.AutoSize = true;
            this.rbConnectionAutoProxy.Location = new System.Drawing.Point(14, 56);
            this.rbConnectionAutoProxy.Name = "rbConnectionAutoProxy";
            this.rbConnectionAutoProxy.Size = new System.Drawing.Size(249, 15);
            this.rbConnectionAutoProxy.TabIndex = 4;
            this.rbConnectionAutoProxy.Text = "Auto-detect proxy settings for this network";
            this.rbConnectionAutoProxy.UseCustomForeColor = true;
            this.rbConnectionAutoProxy.UseSelectable = true;
            this.rbConnectionAutoProxy.CheckedChanged += new System.EventHandler(this.rbConnectionAutoProxy_CheckedChanged);
            // 
            // rbConnectionDirect
            // 
            this.rbConnectionDirect.AutoSize = true;
            this.rbConnectionDirect.Location = new System.Drawing.Point(14, 35);
            this.rbConnectionDirect.Name = "rbConnectionDirect";
            this.rbConnectionDirect.Size = new System.Drawing.Size(178, 15);
            this.rbConnectionDirect.TabIndex = 3;
            this.rbConnectionDirect.Text = "Direct connect to the Internet";
            this.rbConnectionDirect.UseCustomForeColor = true;
            this.rbConnectionDirect.UseSelectable = true;
            this.rbConnectionDirect.CheckedChanged += new System.EventHandler(this.rbConnectionDirect_CheckedChanged);
            // 
            // tabBackgroundScanning
            // 
            this.tabBackgroundScanning.Controls.Add(this.cbBackgroundUpdateCheck);
            this.tabBackgroundScanning.Controls.Add(this.lblScanDaily);
            this.tabBackgroundScanning.Controls.Add(this.cboScanDailyAt);
            this.tabBackgroundScanning.Controls.Add(this.lblScheduling);
            this.tabBackgroundScanning.Controls.Add(this.cbAdvancedStartWithWindows);
            this.tabBackgroundScanning.HorizontalScrollbarBarColor = true;
            this.tabBackgroundScanning.HorizontalScrollbarHighlightOnWheel = false;
            this.tabBackgroundScanning.HorizontalScrollbarSize = 10;
            this.tabBackgroundScanning.Location = new System.Drawing.Point(4, 38);
            this.tabBackgroundScanning.Name = "tabBackgroundScanning";
            this.tabBackgroundScanning.Size = new System.Drawing.Size(533, 329);
            this.tabBackgroundScanning.TabIndex = 4;
            this.tabBackgroundScanning.Text = "Background Scanning";
            this.tabBackgroundScanning.VerticalScrollbarBarColor = true;
            this.tabBackgroundScanning.VerticalScrollbarHighlightOnWheel = false;
            this.tabBackgroundScanning.VerticalScrollbarSize = 10;
            // 
            // cbBackgroundUpdateCheck
            // 
            this.cbBackgroundUpdateCheck.AutoSize = true;
            this.cbBackgroundUpdateCheck.Location = new System.Drawing.Point(19, 63);
            this.cbBackgroundUpdateCheck.Name = "cbBackgroundUpdateCheck";
            this.cbBackgroundUpdateCheck.Size = new System.Drawing.Size(219, 15);
            this.cbBackgroundUpdateCheck.TabIndex = 13;
            this.cbBackgroundUpdateCheck.Text = "Check for updates in the background";
            this.cbBackgroundUpdateCheck.UseCustomForeColor = true;
            this.cbBackgroundUpdateCheck.UseSelectable = true;
            this.cbBackgroundUpdateCheck.CheckedChanged += new System.EventHandler(this.cbBackgroundUpdateCheck_CheckedChanged);
            // 
            // lblScanDaily
            // 
            this.lblScanDaily.AutoSize = true;
            this.lblScanDaily.Location = new System.Drawing.Point(16, 93);
            this.lblScanDaily.Name = "lblScanDaily";
            this.lblScanDaily.Size = new System.Drawing.Size(85, 19);
            this.lblScanDaily.TabIndex = 12;
            this.lblScanDaily.Text = "Scan daily at:";
            // 
            // cboScanDailyAt
            // 
            this.cboScanDailyAt.FormattingEnabled = true;
            this.cboScanDailyAt.ItemHeight = 23;
            this.cboScanDailyAt.Location = new System.Drawing.Point(115, 88);
            this.cboScanDailyAt.Name = "cboScanDailyAt";
            this.cboScanDailyAt.Size = new System.Drawing.Size(121, 29);
            this.cboScanDailyAt.TabIndex = 11;
            this.cboScanDailyAt.UseSelectable = true;
            this.cboScanDailyAt.SelectedIndexChanged += new System.EventHandler(this.cboScanDailyAt_SelectedIndexChanged);
            // 
            // lblScheduling
            // 
            this.lblScheduling.AutoSize = true;
            this.lblScheduling.Location = new System.Drawing.Point(0, 10);
            this.lblScheduling.Name = "lblScheduling";
            this.lblScheduling.Size = new System.Drawing.Size(72, 19);
            this.lblScheduling.TabIndex = 10;
            this.lblScheduling.Text = "Scheduling";
            this.lblScheduling.UseStyleColors = true;
            // 
            // cbAdvancedStartWithWindows
            // 
            this.cbAdvancedStartWithWindows.AutoSize = true;
            this.cbAdvancedStartWithWindows.Location = new System.Drawing.Point(19, 42);
            this.cbAdvancedStartWithWindows.Name = "cbAdvancedStartWithWindows";
            this.cbAdvancedStartWithWindows.Size = new System.Drawing.Size(289, 15);
            this.cbAdvancedStartWithWindows.TabIndex = 9;
            this.cbAdvancedStartWithWindows.Text = "Start WellaVio App Manager when windows starts";
            this.cbAdvancedStartWithWindows.UseCustomForeColor = true;
            this.cbAdvancedStartWithWindows.UseSelectable = true;
            this.cbAdvancedStartWithWindows.CheckedChanged += new System.EventHandler(this.cbAdvancedStartWithWindows_CheckedChanged_1);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(349, 421);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(100, 23);
            this.btnApply.TabIndex = 12;
            this.btnApply.Text = "Apply";
            this.btnApply.UseSelectable = true;
            this.btnApply.UseStyleColors = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // SettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btnApply);
            this.Name = "SettingsControl";
            this.Size = new System.Drawing.Size(577, 471);
            this.Load += new System.EventHandler(this.SettingsControl_Load);
            this.tabControl.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.tabCustomLocations.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLocations)).EndInit();
            this.tabConnection.ResumeLayout(false);
            this.tabConnection.PerformLayout();
            this.tabBackgroundScanning.ResumeLayout(false);
            this.tabBackgroundScanning.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Private Fields

        private MetroFramework.Components.MetroStyleExtender metroStyleExtender;
        private MetroFramework.Controls.MetroButton btnApply;
        private MetroFramework.Controls.MetroTabControl tabControl;
        private MetroFramework.Controls.MetroTabPage tabGeneral;
        private MetroFramework.Controls.MetroTabPage tabCustomLocations;
        private MetroFramework.Controls.MetroComboBox cbLanguage;
        private MetroFramework.Controls.MetroLabel lblLanguage;
        private MetroFramework.Controls.MetroButton btnCancel;
        private MetroFramework.Controls.MetroLabel lblCustomLocationText;
        private MetroFramework.Controls.MetroGrid gridLocations;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLocation;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecurse;

        #endregion Private Fields

        private MetroFramework.Controls.MetroButton btnRemoveLocation;
        private MetroFramework.Controls.MetroButton btnAddLocation;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private MetroFramework.Controls.MetroLabel lblSettings;
        private MetroFramework.Controls.MetroTabPage tabConnection;
        private MetroFramework.Controls.MetroRadioButton rbConnectionManualProxy;
        private MetroFramework.Controls.MetroRadioButton rbConnectionAutoProxy;
        private MetroFramework.Controls.MetroRadioButton rbConnectionDirect;
        private MetroFramework.Controls.MetroTextBox txtConnectionPort;
        private MetroFramework.Controls.MetroLabel lblConnectionPort;
        private MetroFramework.Controls.MetroLabel lblConnectionAddress;
        private MetroFramework.Controls.MetroTextBox txtConnectionAddress;
        private MetroFramework.Controls.MetroButton btnConnectionTest;
        private MetroFramework.Controls.MetroTextBox txtConnectionDomain;
        private MetroFramework.Controls.MetroLabel lblConnectionDomain;
        private MetroFramework.Controls.MetroTextBox txtConnectionPassword;
        private MetroFramework.Controls.MetroLabel lblConnectionPassword;
        private MetroFramework.Controls.MetroTextBox txtConnectionUsername;
        private MetroFramework.Controls.MetroLabel lblConnectionUsername;
        private MetroFramework.Controls.MetroLabel lblProxySettings;
        private MetroFramework.Controls.MetroLabel lblTheme;
        private MetroFramework.Controls.MetroComboBox cboTheme;
        private MetroFramework.Controls.MetroLabel lblUserInterface;
        private MetroFramework.Controls.MetroToggle tglDarkMode;
        private MetroFramework.Controls.MetroLabel lblDarkMode;
        private MetroFramework.Controls.MetroTabPage tabBackgroundScanning;
        private MetroFramework.Controls.MetroCheckBox cbAdvancedStartWithWindows;
        private MetroFramework.Controls.MetroLabel lblScheduling;
        private MetroFramework.Controls.MetroLabel lblScanDaily;
        private MetroFramework.Controls.MetroComboBox cboScanDailyAt;
        private MetroFramework.Controls.MetroCheckBox cbBackgroundUpdateCheck;
        private MetroFramework.Controls.MetroLabel lblDownloadsTitle;
        private MetroFramework.Controls.MetroLabel lblDownloadToCaption;
        private MetroFramework.Controls.MetroLink lnkOpenDownloadPath;
        private MetroFramework.Controls.MetroLabel lblDarkModeOnOff;
        private MetroFramework.Controls.MetroButton btnSelectDownloadPath;
        private MetroFramework.Controls.MetroCheckBox cbMinimizeOnClose;
        private MetroFramework.Controls.MetroLabel lblBehaviour;
    }
}

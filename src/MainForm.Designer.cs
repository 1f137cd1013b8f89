namespace WellaVio.AppManager
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelTiles;
        private System.Windows.Forms.Panel panelContent;
        private MetroFramework.Controls.MetroTile tileSettings;
        private MetroFramework.Controls.MetroTile tileUpdates;
        private MetroFramework.Components.MetroStyleManager metroStyleManager;
        private MetroFramework.Components.MetroStyleExtender metroStyleExtender;
        private MetroFramework.Components.MetroToolTip metroToolTip;
        private System.Windows.Forms.PictureBox advertPictureBox;
        private System.Windows.Forms.Timer tmrCallHome;
        private System.Windows.Forms.Panel adPanel;
        private System.Windows.Forms.PictureBox adPictureBox;
        private MetroFramework.Controls.MetroLabel versionLabel;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private MetroFramework.Controls.MetroContextMenu ctxtMenuTray;
        private System.Windows.Forms.ToolStripMenuItem menuItemTrayRestore;
        private System.Windows.Forms.ToolStripMenuItem menuItemTrayExit;
        private MetroFramework.Controls.MetroLabel debugModeLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelTiles = new System.Windows.Forms.Panel();
            this.tileSettings = new MetroFramework.Controls.MetroTile();
            this.tileUpdates = new MetroFramework.Controls.MetroTile();
            this.panelContent = new System.Windows.Forms.Panel();
            this.metroStyleManager = new MetroFramework.Components.MetroStyleManager(this.components);
            this.metroStyleExtender = new MetroFramework.Components.MetroStyleExtender(this.components);
            this.metroToolTip = new MetroFramework.Components.MetroToolTip();
            this.tmrCallHome = new System.Windows.Forms.Timer(this.components);
            this.adPanel = new System.Windows.Forms.Panel();
            this.adPictureBox = new System.Windows.Forms.PictureBox();
            this.versionLabel = new MetroFramework.Controls.MetroLabel();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.ctxtMenuTray = new MetroFramework.Controls.MetroContextMenu(this.components);
            this.menuItemTrayRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemTrayExit = new System.Windows.Forms.ToolStripMenuItem();
            this.debugModeLabel = new MetroFramework.Controls.MetroLabel();
            this.panelTiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            this.adPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adPictureBox)).BeginInit();
            this.ctxtMenuTray.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTiles
            // 
            this.panelTiles.Controls.Add(this.tileSettings);
            this.panelTiles.Controls.Add(this.tileUpdates);
            this.panelTiles.Location = new System.Drawing.Point(23, 63);
            this.panelTiles.Name = "panelTiles";
            this.panelTiles.Size = new System.Drawing.Size(134, 472);
            this.panelTiles.TabIndex = 0;
            // 
            // tileSettings
            // 
            this.tileSettings.ActiveControl = null;
            this.tileSettings.Location = new System.Drawing.Point(3, 121);
            this.tileSettings.Name = "tileSettings";
            this.tileSettings.Size = new System.Drawing.Size(116, 112);
            this.tileSettings.TabIndex = 3;
            this.tileSettings.Text = "Settings";
            this.tileSettings.TileImage = global::WellaVio.AppManager.Properties.Resources.settings_white_48x58;
            this.tileSettings.TileImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tileSettings.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileSettings.UseSelectable = true;
            this.tileSettings.UseTileImage = true;
            this.tileSettings.Click += new System.EventHandler(this.tileSettings_Click);
            // 
            // tileUpdates
            // 
            this.tileUpdates.ActiveControl = null;
            this.tileUpdates.Location = new System.Drawing.Point(3, 3);
            this.tileUpdates.Name = "tileUpdates";
            this.tileUpdates.Size = new System.Drawing.Size(116, 112);
            this.tileUpdates.TabIndex = 0;
            this.tileUpdates.Text = "My Apps";
            this.tileUpdates.TileImage = global::WellaVio.AppManager.Properties.Resources.apps_white_48x58;
            this.tileUpdates.TileImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tileUpdates.TileTextFontSize = MetroFramework.MetroTileTextSize.Tall;
            this.tileUpdates.UseSelectable = true;
            this.tileUpdates.UseTileImage = true;
            this.tileUpdates.Click += new System.EventHandler(this.tileUpdates_Click);
            // 
            // panelContent
            // 
            this.panelContent.Location = new System.Drawing.Point(163, 64);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(588, 471);
            this.panelContent.TabIndex = 1;
            // 
            // metroStyleManager
            // 
            this.metroStyleManager.Owner = this;
            // 
            // metroToolTip
            // 
            this.metroToolTip.Style = MetroFramework.MetroColorStyle.Blue;
            this.metroToolTip.StyleManager = null;
            this.metroToolTip.Theme = MetroFramework.MetroThemeStyle.Light;
            // 
            // adPanel
            // 
            this.adPanel.Controls.Add(this.adPictureBox);
            this.adPanel.Location = new System.Drawing.Point(23, 539);
            this.adPanel.Name = "adPanel";
            this.adPanel.Size = new System.Drawing.Size(728, 90);
            this.adPanel.TabIndex = 3;
            // 
            // adPictureBox
            // 
            this.adPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.adPictureBox.Image = global::WellaVio.AppManager.Properties.Resources.daldario;
            this.adPictureBox.Location = new System.Drawing.Point(0, 0);
            this.adPictureBox.Name = "adPictureBox";
            this.adPictureBox.Size = new System.Drawing.Size(728, 99);
            this.adPictureBox.TabIndex = 0;
            this.adPictureBox.TabStop = false;
            this.adPictureBox.Click += new System.EventHandler(this.adPictureBox_Click);
            // 
            // versionLabel
            // 
            this.versionLabel.AutoSize = true;
            this.versionLabel.FontSize = MetroFramework.MetroLabelSize.Small;
            this.versionLabel.Location = new System.Drawing.Point(19, 632);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(91, 15);
            this.versionLabel.TabIndex = 0;
            this.versionLabel.Text = "Version 2.0.0.326";
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.ctxtMenuTray;
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
            // 
            // ctxtMenuTray
            // 
            this.ctxtMenuTray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemTrayRestore,
            this.menuItemTrayExit});
            this.ctxtMenuTray.Name = "ctxtMenuTray";
            this.ctxtMenuTray.Size = new System.Drawing.Size(114, 48);
            // 
            // menuItemTrayRestore
            // 
            this.menuItemTrayRestore.Name = "menuItemTrayRestore";
            this.menuItemTrayRestore.Size = new System.Drawing.Size(113, 22);
            this.menuItemTrayRestore.Text = "Restore";
            this.menuItemTrayRestore.Click += new System.EventHandler(this.menuItemTrayRestore_Click);
            // 
            // menuItemTrayExit
            // 
            this.menuItemTrayExit.Name = "menuItemTrayExit";
            this.menuItemTrayExit.Size = new System.Drawing.Size(113, 22);
            this.menuItemTrayExit.Text = "Exit";
            this.menuItemTrayExit.Click += new System.EventHandler(this.menuItemTrayExit_Click);
            // 
            // debugModeLabel
            // 
            this.debugModeLabel.AutoSize = true;
            this.debugModeLabel.FontSize = MetroFramework.MetroLabelSize.Small;
            this.debugModeLabel.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.debugModeLabel.ForeColor = System.Drawing.Color.DarkRed;
            this.debugModeLabel.Location = new System.Drawing.Point(579, 632);
            this.debugModeLabel.Name = "debugModeLabel";
            this.debugModeLabel.Size = new System.Drawing.Size(172, 15);
            this.debugModeLabel.TabIndex = 4;
            this.debugModeLabel.Text = "Application is in DEBUG mode";
            this.debugModeLabel.UseCustomForeColor = true;
            // 
            // MainForm
            // 
            this.ApplyImageInvert = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackImagePadding = new System.Windows.Forms.Padding(270, 10, 0, 0);
            this.BackMaxSize = 50;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new System.Drawing.Size(776, 657);
            this.Controls.Add(this.debugModeLabel);
            this.Controls.Add(this.adPanel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.panelTiles);
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Resizable = false;
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.AeroShadow;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "WellaVio App Manager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.panelTiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            this.adPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adPictureBox)).EndInit();
            this.ctxtMenuTray.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

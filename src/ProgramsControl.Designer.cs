namespace WellaVio.AppManager
{
  partial class ProgramsControl
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.btnAction = new MetroFramework.Controls.MetroButton();
      this.lblStatus = new MetroFramework.Controls.MetroLabel();
      this.tabControl = new MetroFramework.Controls.MetroTabControl();
      this.tabUpdates = new MetroFramework.Controls.MetroTabPage();
      this.tabInstalledPrograms = new MetroFramework.Controls.MetroTabPage();
      this.tabIgnored = new MetroFramework.Controls.MetroTabPage();
      this.lblMyApps = new MetroFramework.Controls.MetroLabel();
      this.displayOptionsContextMenu = new MetroFramework.Controls.MetroContextMenu(this.components);
      this.includeBetaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.showInstallPathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.displayOptionsSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.sortResultsByNewestUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.sortByAgeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.sortAlphabeticallyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.displayOptionsLink = new MetroFramework.Controls.MetroLink();
      this.tmrRefreshResults = new System.Windows.Forms.Timer(this.components);
      this.btnDownloadMultiple = new MetroFramework.Controls.MetroButton();
      this.tabControl.SuspendLayout();
      this.displayOptionsContextMenu.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnAction
      // 
      this.btnAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAction.FontSize = MetroFramework.MetroButtonSize.Tall;
      this.btnAction.Location = new System.Drawing.Point(452, 16);
      this.btnAction.Name = "btnAction";
      this.btnAction.Size = new System.Drawing.Size(114, 25);
      this.btnAction.TabIndex = 2;
      this.btnAction.Text = "Action";
      this.btnAction.UseSelectable = true;
      this.btnAction.UseStyleColors = true;
      this.btnAction.Click += new System.EventHandler(this.btnAction_Click);
      this.btnAction.MouseLeave += new System.EventHandler(this.btnAction_MouseLeave);
      // 
      // lblStatus
      // 
      this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.lblStatus.Location = new System.Drawing.Point(14, 438);
      this.lblStatus.Name = "lblStatus";
      this.lblStatus.Size = new System.Drawing.Size(407, 23);
      this.lblStatus.TabIndex = 4;
      // 
      // tabControl
      // 
      this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tabControl.Controls.Add(this.tabUpdates);
      this.tabControl.Controls.Add(this.tabInstalledPrograms);
      this.tabControl.Controls.Add(this.tabIgnored);
      this.tabControl.Location = new System.Drawing.Point(18, 44);
      this.tabControl.Name = "tabControl";
      this.tabControl.SelectedIndex = 0;
      this.tabControl.Size = new System.Drawing.Size(541, 391);
      this.tabControl.TabIndex = 0;
      this.tabControl.UseSelectable = true;
      this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
      // 
      // tabUpdates
      // 
      this.tabUpdates.HorizontalScrollbarBarColor = true;
      this.tabUpdates.HorizontalScrollbarHighlightOnWheel = false;
      this.tabUpdates.HorizontalScrollbarSize = 10;
      this.tabUpdates.Location = new System.Drawing.Point(4, 38);
      this.tabUpdates.Name = "tabUpdates";
      this.tabUpdates.Size = new System.Drawing.Size(533, 349);
      this.tabUpdates.TabIndex = 0;
      this.tabUpdates.Text = "Updates";
      this.tabUpdates.VerticalScrollbarBarColor = true;
      this.tabUpdates.VerticalScrollbarHighlightOnWheel = false;
      this.tabUpdates.VerticalScrollbarSize = 10;
      // 
      // tabInstalledPrograms
      // 
      this.tabInstalledPrograms.HorizontalScrollbarBarColor = true;
      this.tabInstalledPrograms.HorizontalScrollbarHighlightOnWheel = false;
      this.tabInstalledPrograms.HorizontalScrollbarSize = 10;
      this.tabInstalledPrograms.Location = new System.Drawing.Point(4, 38);
      this.tabInstalledPrograms.Name = "tabInstalledPrograms";
      this.tabInstalledPrograms.Size = new System.Drawing.Size(533, 349);
      this.tabInstalledPrograms.TabIndex = 2;
      this.tabInstalledPrograms.Text = "Installed Programs";
      this.tabInstalledPrograms.VerticalScrollbarBarColor = true;
      this.tabInstalledPrograms.VerticalScrollbarHighlightOnWheel = false;
      this.tabInstalledPrograms.VerticalScrollbarSize = 10;
      // 
      // tabIgnored
      // 
      this.tabIgnored.HorizontalScrollbarBarColor = true;
      this.tabIgnored.HorizontalScrollbarHighlightOnWheel = false;
      this.tabIgnored.HorizontalScrollbarSize = 10;
      this.tabIgnored.Location = new System.Drawing.Point(4, 38);
      this.tabIgnored.Name = "tabIgnored";
      this.tabIgnored.Size = new System.Drawing.Size(533, 349);
      this.tabIgnored.TabIndex = 1;
      this.tabIgnored.Text = "Ignored Updates";
      this.tabIgnored.VerticalScrollbarBarColor = true;
      this.tabIgnored.VerticalScrollbarHighlightOnWheel = false;
      this.tabIgnored.VerticalScrollbarSize = 10;
      // 
      // lblMyApps
      // 
      this.lblMyApps.AutoSize = true;
      this.lblMyApps.FontSize = MetroFramework.MetroLabelSize.Tall;
      this.lblMyApps.Location = new System.Drawing.Point(18, 16);
      this.lblMyApps.Name = "lblMyApps";
      this.lblMyApps.Size = new System.Drawing.Size(78, 25);
      this.lblMyApps.TabIndex = 9;
      this.lblMyApps.Text = "My Apps";
      this.lblMyApps.UseStyleColors = true;
      // 
      // displayOptionsContextMenu
      // 
      this.displayOptionsContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.includeBetaToolStripMenuItem,
            this.showInstallPathToolStripMenuItem,
            this.displayOptionsSeparator,
            this.sortResultsByNewestUpdateToolStripMenuItem,
            this.sortByAgeToolStripMenuItem,
            this.sortAlphabeticallyToolStripMenuItem});
      this.displayOptionsContextMenu.Name = "displayOptionsContextMenu";
      this.displayOptionsContextMenu.ShowCheckMargin = true;
      this.displayOptionsContextMenu.ShowImageMargin = false;
      this.displayOptionsContextMenu.Size = new System.Drawing.Size(251, 142);
      // 
      // includeBetaToolStripMenuItem
      // 
      this.includeBetaToolStripMenuItem.Checked = true;
      this.includeBetaToolStripMenuItem.CheckOnClick = true;
      this.includeBetaToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
      this.includeBetaToolStripMenuItem.Name = "includeBetaToolStripMenuItem";
      this.includeBetaToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
      this.includeBetaToolStripMenuItem.Text = "Include Beta Updates";
      this.includeBetaToolStripMenuItem.Click += new System.EventHandler(this.includeBetaToolStripMenuItem_Click);
      // 
      // showInstallPathToolStripMenuItem
      // 
      this.showInstallPathToolStripMenuItem.CheckOnClick = true;
      this.showInstallPathToolStripMenuItem.Name = "showInstallPathToolStripMenuItem";
      this.showInstallPathToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
      this.showInstallPathToolStripMenuItem.Text = "Show Installation Path";
      this.showInstallPathToolStripMenuItem.Click += new System.EventHandler(this.showInstallPathToolStripMenuItem_Click);
      // 
      // displayOptionsSeparator
      // 
      this.displayOptionsSeparator.Name = "displayOptionsSeparator";
      this.displayOptionsSeparator.Size = new System.Drawing.Size(247, 6);
      // 
      // sortResultsByNewestUpdateToolStripMenuItem
      // 
      this.sortResultsByNewestUpdateToolStripMenuItem.Checked = true;
      this.sortResultsByNewestUpdateToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
      this.sortResultsByNewestUpdateToolStripMenuItem.Name = "sortResultsByNewestUpdateToolStripMenuItem";
      this.sortResultsByNewestUpdateToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
      this.sortResultsByNewestUpdateToolStripMenuItem.Text = "Sort Results By Age - Newest First";
      this.sortResultsByNewestUpdateToolStripMenuItem.Click += new System.EventHandler(this.sortResultsByNewestUpdateToolStripMenuItem_Click);
      // 
      // sortByAgeToolStripMenuItem
      // 
      this.sortByAgeToolStripMenuItem.CheckOnClick = true;
      this.sortByAgeToolStripMenuItem.Name = "sortByAgeToolStripMenuItem";
      this.sortByAgeToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
      this.sortByAgeToolStripMenuItem.Text = "Sort Results By Age - Oldest First";
      this.sortByAgeToolStripMenuItem.Click += new System.EventHandler(this.sortByAgeToolStripMenuItem_Click);
      // 
      // sortAlphabeticallyToolStripMenuItem
      // 
      this.sortAlphabeticallyToolStripMenuItem.CheckOnClick = true;
      this.sortAlphabeticallyToolStripMenuItem.Name = "sortAlphabeticallyToolStripMenuItem";
      this.sortAlphabeticallyToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
      this.sortAlphabeticallyToolStripMenuItem.Text = "Sort Results Alphabetically";
      this.sortAlphabeticallyToolStripMenuItem.Click += new System.EventHandler(this.sortAlphabeticallyToolStripMenuItem_Click);
      // 
      // displayOptionsLink
      // 
      this.displayOptionsLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.displayOptionsLink.Location = new System.Drawing.Point(452, 53);
      this.displayOptionsLink.Margin = new System.Windows.Forms.Padding(0);
      this.displayOptionsLink.Name = "displayOptionsLink";
      this.displayOptionsLink.Size = new System.Drawing.Size(106, 20);
      this.displayOptionsLink.TabIndex = 10;
      this.displayOptionsLink.Text = "Display Options ▼";
      this.displayOptionsLink.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.displayOptionsLink.UseSelectable = true;
      this.displayOptionsLink.UseStyleColors = true;
      this.displayOptionsLink.Click += new System.EventHandler(this.displayOptionsLink_Click);
      // 
      // tmrRefreshResults
      // 
      this.tmrRefreshResults.Enabled = true;
      this.tmrRefreshResults.Interval = 60000;
      this.tmrRefreshResults.Tick += new System.EventHandler(this.tmrRefreshResults_Tick);
      // 
      // btnDownloadMultiple
      // 
      this.btnDownloadMultiple.Location = new System.Drawing.Point(427, 438);
      this.btnDownloadMultiple.Name = "btnDownloadMultiple";
      this.btnDownloadMultiple.Size = new System.Drawing.Size(132, 23);
      this.btnDownloadMultiple.TabIndex = 11;
      this.btnDownloadMultiple.Text = "Download Multiple";
      this.btnDownloadMultiple.UseSelectable = true;
      this.btnDownloadMultiple.Visible = true;
      this.btnDownloadMultiple.Click += new System.EventHandler(this.btnDownloadMultiple_Click);
      // 
      // ProgramsControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.Controls.Add(this.btnDownloadMultiple);
      this.Controls.Add(this.btnAction);
      this.Controls.Add(this.displayOptionsLink);
      this.Controls.Add(this.lblMyApps);
      this.Controls.Add(this.tabControl);
      this.Controls.Add(this.lblStatus);
      this.Name = "ProgramsControl";
      this.Size = new System.Drawing.Size(577, 471);
      this.Load += new System.EventHandler(this.ProgramsControl_Load);
      this.tabControl.ResumeLayout(false);
      this.displayOptionsContextMenu.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private MetroFramework.Controls.MetroButton btnAction;
    private MetroFramework.Controls.MetroLabel lblStatus;
    private MetroFramework.Controls.MetroTabPage tabUpdates;
    private MetroFramework.Controls.MetroTabControl tabControl;
    private MetroFramework.Controls.MetroTabPage tabIgnored;
    private MetroFramework.Controls.MetroLabel lblMyApps;
    private MetroFramework.Controls.MetroContextMenu displayOptionsContextMenu;
    private System.Windows.Forms.ToolStripMenuItem includeBetaToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem showInstallPathToolStripMenuItem;
    private MetroFramework.Controls.MetroLink displayOptionsLink;
    private System.Windows.Forms.ToolStripSeparator displayOptionsSeparator;
    private System.Windows.Forms.ToolStripMenuItem sortAlphabeticallyToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem sortByAgeToolStripMenuItem;
    private MetroFramework.Controls.MetroTabPage tabInstalledPrograms;
    private System.Windows.Forms.Timer tmrRefreshResults;
    private System.Windows.Forms.ToolStripMenuItem sortResultsByNewestUpdateToolStripMenuItem;
    private MetroFramework.Controls.MetroButton btnDownloadMultiple;
  }
}

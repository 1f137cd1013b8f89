namespace WellaVio.AppManager
{
  partial class DownloadMultipleUpdatesForm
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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.panelUpdates = new MetroFramework.Controls.MetroPanel();
      this.btnSelectAll = new MetroFramework.Controls.MetroButton();
      this.btnSelectNone = new MetroFramework.Controls.MetroButton();
      this.btnDownload = new MetroFramework.Controls.MetroButton();
      this.btnClose = new MetroFramework.Controls.MetroButton();
      this.SuspendLayout();
      // 
      // panelUpdates
      // 
      this.panelUpdates.AutoScroll = true;
      this.panelUpdates.Location = new System.Drawing.Point(23, 72);
      this.panelUpdates.Name = "panelUpdates";
      this.panelUpdates.Size = new System.Drawing.Size(514, 280);
      this.panelUpdates.TabIndex = 0;
      this.panelUpdates.VerticalScrollbar = true;
      // 
      // btnSelectAll
      // 
      this.btnSelectAll.Location = new System.Drawing.Point(23, 368);
      this.btnSelectAll.Name = "btnSelectAll";
      this.btnSelectAll.Size = new System.Drawing.Size(98, 33);
      this.btnSelectAll.TabIndex = 1;
      this.btnSelectAll.Text = "Select All";
      this.btnSelectAll.UseSelectable = true;
      this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
      // 
      // btnSelectNone
      // 
      this.btnSelectNone.Location = new System.Drawing.Point(127, 368);
      this.btnSelectNone.Name = "btnSelectNone";
      this.btnSelectNone.Size = new System.Drawing.Size(98, 33);
      this.btnSelectNone.TabIndex = 2;
      this.btnSelectNone.Text = "Select None";
      this.btnSelectNone.UseSelectable = true;
      this.btnSelectNone.Click += new System.EventHandler(this.btnSelectNone_Click);
      // 
      // btnDownload
      // 
      this.btnDownload.Location = new System.Drawing.Point(335, 368);
      this.btnDownload.Name = "btnDownload";
      this.btnDownload.Size = new System.Drawing.Size(98, 33);
      this.btnDownload.TabIndex = 3;
      this.btnDownload.Text = "Download";
      this.btnDownload.UseSelectable = true;
      this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
      // 
      // btnClose
      // 
      this.btnClose.Location = new System.Drawing.Point(439, 368);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(98, 33);
      this.btnClose.TabIndex = 4;
      this.btnClose.Text = "Close";
      this.btnClose.UseSelectable = true;
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // DownloadMultipleUpdatesForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(560, 420);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.btnDownload);
      this.Controls.Add(this.btnSelectNone);
      this.Controls.Add(this.btnSelectAll);
      this.Controls.Add(this.panelUpdates);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DownloadMultipleUpdatesForm";
      this.Resizable = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Text = "Download Updates";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DownloadMultipleUpdatesForm_FormClosed);
      this.Load += new System.EventHandler(this.DownloadMultipleUpdatesForm_Load);
      this.ResumeLayout(false);

    }

    #endregion

    private MetroFramework.Controls.MetroPanel panelUpdates;
    private MetroFramework.Controls.MetroButton btnSelectAll;
    private MetroFramework.Controls.MetroButton btnSelectNone;
    private MetroFramework.Controls.MetroButton btnDownload;
    private MetroFramework.Controls.MetroButton btnClose;
  }
}

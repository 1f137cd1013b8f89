namespace WellaVio.AppManager
{
  partial class SettingsSelectRecursionForm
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
            this.btnOk = new MetroFramework.Controls.MetroButton();
            this.btnCancel = new MetroFramework.Controls.MetroButton();
            this.lblTitle = new MetroFramework.Controls.MetroLabel();
            this.rbFolderOnly = new MetroFramework.Controls.MetroRadioButton();
            this.lblFolderOnly = new MetroFramework.Controls.MetroLabel();
            this.rbIntelliscanSubFolders = new MetroFramework.Controls.MetroRadioButton();
            this.lblIntelliscanSubFolders = new MetroFramework.Controls.MetroLabel();
            this.rbAllSubFolders = new MetroFramework.Controls.MetroRadioButton();
            this.lblAllSubFolders = new MetroFramework.Controls.MetroLabel();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(207, 438);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(98, 33);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Ok";
            this.btnOk.UseSelectable = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(311, 438);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 33);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseSelectable = true;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(23, 72);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(167, 19);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Select one of the following:";
            // 
            // rbFolderOnly
            // 
            this.rbFolderOnly.AutoSize = true;
            this.rbFolderOnly.Checked = true;
            this.rbFolderOnly.Location = new System.Drawing.Point(24, 113);
            this.rbFolderOnly.Name = "rbFolderOnly";
            this.rbFolderOnly.Size = new System.Drawing.Size(84, 15);
            this.rbFolderOnly.TabIndex = 2;
            this.rbFolderOnly.TabStop = true;
            this.rbFolderOnly.Text = "Folder Only";
            this.rbFolderOnly.UseSelectable = true;
            // 
            // lblFolderOnly
            // 
            this.lblFolderOnly.Location = new System.Drawing.Point(24, 140);
            this.lblFolderOnly.Name = "lblFolderOnly";
            this.lblFolderOnly.Size = new System.Drawing.Size(377, 68);
            this.lblFolderOnly.TabIndex = 3;
            this.lblFolderOnly.Text = " ";
            this.lblFolderOnly.WrapToLine = true;
            // 
            // rbIntelliscanSubFolders
            // 
            this.rbIntelliscanSubFolders.AutoSize = true;
            this.rbIntelliscanSubFolders.Location = new System.Drawing.Point(24, 221);
            this.rbIntelliscanSubFolders.Name = "rbIntelliscanSubFolders";
            this.rbIntelliscanSubFolders.Size = new System.Drawing.Size(143, 15);
            this.rbIntelliscanSubFolders.TabIndex = 4;
            this.rbIntelliscanSubFolders.Text = "IntelliScan Sub-Folders";
            this.rbIntelliscanSubFolders.UseSelectable = true;
            // 
            // lblIntelliscanSubFolders
            // 
            this.lblIntelliscanSubFolders.Location = new System.Drawing.Point(24, 248);
            this.lblIntelliscanSubFolders.Name = "lblIntelliscanSubFolders";
            this.lblIntelliscanSubFolders.Size = new System.Drawing.Size(377, 68);
            this.lblIntelliscanSubFolders.TabIndex = 5;
            this.lblIntelliscanSubFolders.Text = " ";
            this.lblIntelliscanSubFolders.WrapToLine = true;
            // 
            // rbAllSubFolders
            // 
            this.rbAllSubFolders.AutoSize = true;
            this.rbAllSubFolders.Location = new System.Drawing.Point(23, 329);
            this.rbAllSubFolders.Name = "rbAllSubFolders";
            this.rbAllSubFolders.Size = new System.Drawing.Size(101, 15);
            this.rbAllSubFolders.TabIndex = 6;
            this.rbAllSubFolders.Text = "All Sub Folders";
            this.rbAllSubFolders.UseSelectable = true;
            // 
            // lblAllSubFolders
            // 
            this.lblAllSubFolders.Location = new System.Drawing.Point(23, 358);
            this.lblAllSubFolders.Name = "lblAllSubFolders";
            this.lblAllSubFolders.Size = new System.Drawing.Size(377, 68);
            this.lblAllSubFolders.TabIndex = 7;
            this.lblAllSubFolders.Text = " ";
            this.lblAllSubFolders.WrapToLine = true;
            // 
            // SettingsSelectRecursionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 481);
            this.Controls.Add(this.lblAllSubFolders);
            this.Controls.Add(this.rbAllSubFolders);
            this.Controls.Add(this.lblIntelliscanSubFolders);
            this.Controls.Add(this.rbIntelliscanSubFolders);
            this.Controls.Add(this.lblFolderOnly);
            this.Controls.Add(this.rbFolderOnly);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsSelectRecursionForm";
            this.Resizable = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "SettingsSelectRecursion";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SettingsSelectRecursionForm_FormClosed);
            this.Load += new System.EventHandler(this.SettingsSelectRecursionForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion

        private MetroFramework.Controls.MetroButton btnOk;
        private MetroFramework.Controls.MetroButton btnCancel;
        private MetroFramework.Controls.MetroLabel lblTitle;
        private MetroFramework.Controls.MetroRadioButton rbFolderOnly;
        private MetroFramework.Controls.MetroLabel lblFolderOnly;
        private MetroFramework.Controls.MetroRadioButton rbIntelliscanSubFolders;
        private MetroFramework.Controls.MetroLabel lblIntelliscanSubFolders;
        private MetroFramework.Controls.MetroRadioButton rbAllSubFolders;
        private MetroFramework.Controls.MetroLabel lblAllSubFolders;


  }
}

namespace WellaVio.AppManager
{
  partial class ProgramIgnoreQuestionsForm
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
      this.rbUpdate = new MetroFramework.Controls.MetroRadioButton();
      this.lblUpdate = new MetroFramework.Controls.MetroLabel();
      this.rbProgram = new MetroFramework.Controls.MetroRadioButton();
      this.lblProgram = new MetroFramework.Controls.MetroLabel();
      this.SuspendLayout();
      // 
      // btnOk
      // 
      this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOk.Location = new System.Drawing.Point(207, 291);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(98, 33);
      this.btnOk.TabIndex = 5;
      this.btnOk.Text = "Ok";
      this.btnOk.UseSelectable = true;
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(311, 291);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(90, 33);
      this.btnCancel.TabIndex = 6;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseSelectable = true;
      // 
      // lblTitle
      // 
      this.lblTitle.AutoSize = true;
      this.lblTitle.Location = new System.Drawing.Point(23, 72);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(167, 19);
      this.lblTitle.TabIndex = 0;
      this.lblTitle.Text = "What do you want to ignore?";
      // 
      // rbUpdate
      // 
      this.rbUpdate.AutoSize = true;
      this.rbUpdate.Checked = true;
      this.rbUpdate.Location = new System.Drawing.Point(24, 113);
      this.rbUpdate.Name = "rbUpdate";
      this.rbUpdate.Size = new System.Drawing.Size(110, 15);
      this.rbUpdate.TabIndex = 1;
      this.rbUpdate.TabStop = true;
      this.rbUpdate.Text = "This version only";
      this.rbUpdate.UseSelectable = true;
      // 
      // lblUpdate
      // 
      this.lblUpdate.Location = new System.Drawing.Point(24, 140);
      this.lblUpdate.Name = "lblUpdate";
      this.lblUpdate.Size = new System.Drawing.Size(377, 50);
      this.lblUpdate.TabIndex = 2;
      this.lblUpdate.Text = " ";
      this.lblUpdate.WrapToLine = true;
      // 
      // rbProgram
      // 
      this.rbProgram.AutoSize = true;
      this.rbProgram.Location = new System.Drawing.Point(24, 203);
      this.rbProgram.Name = "rbProgram";
      this.rbProgram.Size = new System.Drawing.Size(110, 15);
      this.rbProgram.TabIndex = 3;
      this.rbProgram.Text = "The whole program";
      this.rbProgram.UseSelectable = true;
      // 
      // lblProgram
      // 
      this.lblProgram.Location = new System.Drawing.Point(24, 230);
      this.lblProgram.Name = "lblProgram";
      this.lblProgram.Size = new System.Drawing.Size(377, 50);
      this.lblProgram.TabIndex = 4;
      this.lblProgram.Text = " ";
      this.lblProgram.WrapToLine = true;
      // 
      // ProgramIgnoreQuestionsForm
      // 
      this.AcceptButton = this.btnOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(409, 334);
      this.Controls.Add(this.lblProgram);
      this.Controls.Add(this.rbProgram);
      this.Controls.Add(this.lblUpdate);
      this.Controls.Add(this.rbUpdate);
      this.Controls.Add(this.lblTitle);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOk);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ProgramIgnoreQuestionsForm";
      this.Resizable = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Text = "Ignore Update";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProgramIgnoreQuestionsForm_FormClosed);
      this.Load += new System.EventHandler(this.ProgramIgnoreQuestionsForm_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private MetroFramework.Controls.MetroButton btnOk;
    private MetroFramework.Controls.MetroButton btnCancel;
    private MetroFramework.Controls.MetroLabel lblTitle;
    private MetroFramework.Controls.MetroRadioButton rbUpdate;
    private MetroFramework.Controls.MetroLabel lblUpdate;
    private MetroFramework.Controls.MetroRadioButton rbProgram;
    private MetroFramework.Controls.MetroLabel lblProgram;
  }
}

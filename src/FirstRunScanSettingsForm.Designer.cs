namespace WellaVio.AppManager
{
    partial class FirstRunScanSettingsForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblWelcome = new MetroFramework.Controls.MetroLabel();
            this.lblQuestion = new MetroFramework.Controls.MetroLabel();
            this.rbEveryDayAt9Am = new MetroFramework.Controls.MetroRadioButton();
            this.rbAtStartup = new MetroFramework.Controls.MetroRadioButton();
            this.rbManually = new MetroFramework.Controls.MetroRadioButton();
            this.btnOk = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            // 
            // lblWelcome
            // 
            this.lblWelcome.Location = new System.Drawing.Point(23, 20);
            this.lblWelcome.Name = "lblWelcome";
            this.lblWelcome.Size = new System.Drawing.Size(375, 24);
            this.lblWelcome.TabIndex = 0;
            this.lblWelcome.Text = "Welcome message";
            this.lblWelcome.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblQuestion
            // 
            this.lblQuestion.Location = new System.Drawing.Point(23, 44);
            this.lblQuestion.Name = "lblQuestion";
            this.lblQuestion.Size = new System.Drawing.Size(375, 45);
            this.lblQuestion.TabIndex = 0;
            this.lblQuestion.Text = "Question";
            this.lblQuestion.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblQuestion.WrapToLine = true;
            // 
            // rbEveryDayAt9Am
            // 
            this.rbEveryDayAt9Am.AutoSize = true;
            this.rbEveryDayAt9Am.Checked = true;
            this.rbEveryDayAt9Am.Location = new System.Drawing.Point(24, 93);
            this.rbEveryDayAt9Am.Name = "rbEveryDayAt9Am";
            this.rbEveryDayAt9Am.Size = new System.Drawing.Size(112, 15);
            this.rbEveryDayAt9Am.TabIndex = 1;
            this.rbEveryDayAt9Am.TabStop = true;
            this.rbEveryDayAt9Am.Text = "Every day at 9am";
            this.rbEveryDayAt9Am.UseCustomForeColor = true;
            this.rbEveryDayAt9Am.UseSelectable = true;
            // 
            // rbAtStartup
            // 
            this.rbAtStartup.AutoSize = true;
            this.rbAtStartup.Location = new System.Drawing.Point(24, 124);
            this.rbAtStartup.Name = "rbAtStartup";
            this.rbAtStartup.Size = new System.Drawing.Size(78, 15);
            this.rbAtStartup.TabIndex = 2;
            this.rbAtStartup.Text = "At start up";
            this.rbAtStartup.UseCustomForeColor = true;
            this.rbAtStartup.UseSelectable = true;
            // 
            // rbManually
            // 
            this.rbManually.AutoSize = true;
            this.rbManually.Location = new System.Drawing.Point(24, 155);
            this.rbManually.Name = "rbManually";
            this.rbManually.Size = new System.Drawing.Size(114, 15);
            this.rbManually.TabIndex = 3;
            this.rbManually.Text = "I'll do it manually";
            this.rbManually.UseCustomForeColor = true;
            this.rbManually.UseSelectable = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(331, 202);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "Ok";
            this.btnOk.UseSelectable = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FirstRunScanSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(421, 242);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.rbManually);
            this.Controls.Add(this.rbAtStartup);
            this.Controls.Add(this.rbEveryDayAt9Am);
            this.Controls.Add(this.lblQuestion);
            this.Controls.Add(this.lblWelcome);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirstRunScanSettingsForm";
            this.Resizable = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FirstRunScanSettingsForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MetroFramework.Controls.MetroLabel lblWelcome;
        private MetroFramework.Controls.MetroLabel lblQuestion;
        private MetroFramework.Controls.MetroRadioButton rbEveryDayAt9Am;
        private MetroFramework.Controls.MetroRadioButton rbAtStartup;
        private MetroFramework.Controls.MetroRadioButton rbManually;
        private MetroFramework.Controls.MetroButton btnOk;
    }
}

namespace WellaVio.AppManager
{
  partial class ProgramListControl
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
            this.panelItems = new MetroFramework.Controls.MetroPanel();
            this.SuspendLayout();
            // 
            // panelItems
            // 
            this.panelItems.AutoScroll = true;
            this.panelItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelItems.HorizontalScrollbar = true;
            this.panelItems.HorizontalScrollbarBarColor = true;
            this.panelItems.HorizontalScrollbarHighlightOnWheel = false;
            this.panelItems.HorizontalScrollbarSize = 10;
            this.panelItems.Location = new System.Drawing.Point(0, 0);
            this.panelItems.Name = "panelItems";
            this.panelItems.Size = new System.Drawing.Size(533, 275);
            this.panelItems.TabIndex = 0;
            this.panelItems.VerticalScrollbar = true;
            this.panelItems.VerticalScrollbarBarColor = true;
            this.panelItems.VerticalScrollbarHighlightOnWheel = false;
            this.panelItems.VerticalScrollbarSize = 10;
            // 
            // ProgramListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelItems);
            this.Name = "ProgramListControl";
            this.Size = new System.Drawing.Size(533, 275);
            this.Load += new System.EventHandler(this.ProgramListControl_Load);
            this.ResumeLayout(false);

    }

    #endregion

        private MetroFramework.Controls.MetroPanel panelItems;
        
  }
}

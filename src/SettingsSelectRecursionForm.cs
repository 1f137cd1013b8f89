/*
 * Dialog that asks how a folder should be scanned: the folder only, an intelligent scan of
 * sub-folders, or all sub-folders. The choice is exposed through ReturnValue, which stays Cancel
 * unless OK sets it. Its texts are loaded from the resource manager on Load and reloaded on each
 * culture change, because the form subscribes for updates on Load and unsubscribes when it closes.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using WellaVio.AppManager.Core.Resources;
using MetroFramework.Components;
using MetroFramework.Forms;

namespace WellaVio.AppManager
{
  public partial class SettingsSelectRecursionForm : MetroForm,  ILocalizedContent
  {
    public enum EnumReturnValues
    {
      FolderOnly,
      IntelligentSubFolders,
      AllSubFolders,
      Cancel
    }

    /// <summary>
    /// Starts as Cancel, so closing the dialog any way other than OK reports Cancel.
    /// </summary>
    EnumReturnValues _returnValue = EnumReturnValues.Cancel;

    public EnumReturnValues ReturnValue
    {
      get
      {
        return _returnValue;
      }
    }

    /// <summary>
    /// Called for subscribed content when the culture changes; it reloads every visible text in the
    /// new language.
    /// </summary>
    public void UpdateContent(CultureInfo oldCulture, CultureInfo newCulture)
    {
      LoadCultureDependencies();
    }

    public string Key
    {
      get { return "SettingsRecursionForm"; }
    }
    
    public SettingsSelectRecursionForm()
    {
      InitializeComponent();
    }

    private void LoadCultureDependencies()
    {
      this.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_FolderOptions_Caption);
      btnOk.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_FolderOptions_OK);
      btnCancel.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_FolderOptions_Cancel);
      lblTitle.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_FolderOptions_Prompt);
      rbFolderOnly.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_FolderOptions_FolderOnlyTitle);
      lblFolderOnly.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_FolderOptions_FolderOnlyText);
      rbIntelliscanSubFolders.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_FolderOptions_IntelliScanTitle);
      lblIntelliscanSubFolders.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_FolderOptions_IntelliScanText);
      rbAllSubFolders.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_FolderOptions_AllSubfoldersTitle);
      lblAllSubFolders.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_FolderOptions_AllSubfoldersText);
    }

    public void SetStyleManager(MetroStyleManager metroStyleManager)
    {
      this.StyleManager = (MetroStyleManager)metroStyleManager.Clone(this);
      this.StyleManager.Owner = this;
    }

    private void SettingsSelectRecursionForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      Core.Resources.ResourceManager.Unsubscribe(this);
    }

    /// <summary>
    /// Resets the result to Cancel and then takes the first checked radio button, testing
    /// FolderOnly, then AllSubFolders, then IntelliScan. The button's DialogResult then closes the
    /// form with OK.
    /// </summary>
    private void btnOk_Click(object sender, EventArgs e)
    {
      _returnValue = EnumReturnValues.Cancel;
      if (rbFolderOnly.Checked)
      {
        _returnValue = EnumReturnValues.FolderOnly;
        return;
      }
      if (rbAllSubFolders.Checked)
      {
        _returnValue = EnumReturnValues.AllSubFolders;
        return;
      }
      if (rbIntelliscanSubFolders.Checked)
      {
        _returnValue = EnumReturnValues.IntelligentSubFolders;
        return;
      }
    }

    private void SettingsSelectRecursionForm_Load(object sender, EventArgs e)
    {
      LoadCultureDependencies();
      Core.Resources.ResourceManager.Subscribe(this);
    }
  }
}

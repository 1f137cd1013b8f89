/*
 * Dialog that asks whether to ignore one version of a program or the whole program, and reports
 * the answer through ReturnValue. On Load it fills every caption and label from ResourceManager
 * and subscribes, so a later culture change refills them through UpdateContent; FormClosed
 * unsubscribes it again.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using WellaVio.AppManager.Core.Resources;
using MetroFramework.Components;
using MetroFramework.Forms;

namespace WellaVio.AppManager
{
  /// <summary>
  /// Asks whether to ignore only this version of a program or the whole program.
  /// </summary>
  public partial class ProgramIgnoreQuestionsForm : MetroForm, ILocalizedContent
  {
    public enum EnumReturnValues
    {
      Update,
      Program,
      Cancel
    }

    /// <summary>
    /// Starts at Cancel, so closing by Cancel, Escape or the title bar leaves Cancel; only
    /// btnOk_Click sets another value.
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
    /// Both cultures are ignored: every text is simply read again for the current culture.
    /// </summary>
    public void UpdateContent(CultureInfo oldCulture, CultureInfo newCulture)
    {
      LoadCultureDependencies();
    }

    public string Key
    {
      get { return "ProgramIgnoreQuestionsForm"; }
    }

    public ProgramIgnoreQuestionsForm()
    {
      InitializeComponent();
    }

    private void LoadCultureDependencies()
    {
      this.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_ProgramIgnoreQuestions_Caption);
      btnOk.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_ProgramIgnoreQuestions_OK);
      btnCancel.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_ProgramIgnoreQuestions_Cancel);
      lblTitle.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_ProgramIgnoreQuestions_Prompt);
      rbUpdate.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_ProgramIgnoreQuestions_UpdateTitle);
      lblUpdate.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_ProgramIgnoreQuestions_UpdateText);
      rbProgram.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_ProgramIgnoreQuestions_ProgramTitle);
      lblProgram.Text = ResourceManager.GetString(ResourceManager.TextString.STR_Form_ProgramIgnoreQuestions_ProgramText);
    }

    public void SetStyleManager(MetroStyleManager metroStyleManager)
    {
      // The form gets its own copy bound to itself, so the caller's manager keeps its owner and
      // this form's controls are styled at once.
      this.StyleManager = (MetroStyleManager)metroStyleManager.Clone(this);
      this.StyleManager.Owner = this;
    }

    private void ProgramIgnoreQuestionsForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      ResourceManager.Unsubscribe(this);
    }

    /// <summary>
    /// btnOk closes with DialogResult.OK; ReturnValue tells which choice was checked.
    /// </summary>
    private void btnOk_Click(object sender, EventArgs e)
    {
      // rbUpdate starts checked, so Update is the usual answer; if neither button is checked, the
      // dialog closes with OK yet reports Cancel.
      _returnValue = EnumReturnValues.Cancel;
      if (rbUpdate.Checked)
      {
        _returnValue = EnumReturnValues.Update;
      }
      else if (rbProgram.Checked)
      {
        _returnValue = EnumReturnValues.Program;
      }
    }

    private void ProgramIgnoreQuestionsForm_Load(object sender, EventArgs e)
    {
      // Texts are set before subscribing, so the first display is already localized.
      LoadCultureDependencies();
      ResourceManager.Subscribe(this);
    }
  }
}

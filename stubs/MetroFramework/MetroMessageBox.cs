// Stand-in for the MetroFramework UI library, written from the program's callers.

using System;
using System.Windows.Forms;

namespace MetroFramework
{
    /// <summary>
    /// Shows a modal message box over the window that holds the given owner and returns the
    /// button the user pressed.
    /// </summary>
    public static class MetroMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Control control = owner as Control;
            if (control != null && !control.IsDisposed)
            {
                // Callers pass nested controls (for example Parent.Parent), so the box is parented
                // to the form that holds them, on that form's thread.
                if (control.InvokeRequired)
                {
                    Func<DialogResult> show = () => Show(owner, text, caption, buttons, icon);
                    return (DialogResult)control.Invoke(show);
                }
                Form form = control.FindForm();
                if (form != null && form.Visible)
                {
                    return MessageBox.Show(form, text, caption, buttons, icon);
                }
                return MessageBox.Show(text, caption, buttons, icon);
            }
            if (owner != null && control == null)
            {
                return MessageBox.Show(owner, text, caption, buttons, icon);
            }
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}

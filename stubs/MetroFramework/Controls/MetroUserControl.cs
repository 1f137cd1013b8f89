// Stand-in for the MetroFramework UI library, written from the program's callers.

using System.ComponentModel;
using System.Windows.Forms;
using MetroFramework.Components;
using MetroFramework.Drawing;

namespace MetroFramework.Controls
{
    /// <summary>
    /// A user control painted in its theme's colours. Once a style manager has styled it,
    /// controls added to it later take its style and theme.
    /// </summary>
    public class MetroUserControl : UserControl, IMetroStyledControl
    {
        private MetroColorStyle metroStyle = MetroColorStyle.Default;
        private MetroThemeStyle metroTheme = MetroThemeStyle.Default;
        private MetroStyleManager styleManager;
        private bool styledByManager;

        [DefaultValue(MetroColorStyle.Default)]
        public MetroColorStyle Style
        {
            get { return metroStyle; }
            set
            {
                metroStyle = value;
                UpdateColors();
            }
        }

        [DefaultValue(MetroThemeStyle.Default)]
        public MetroThemeStyle Theme
        {
            get { return metroTheme; }
            set
            {
                metroTheme = value;
                UpdateColors();
            }
        }

        /// <summary>Setting a manager gives this control and its children the manager's look.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MetroStyleManager StyleManager
        {
            get { return styleManager; }
            set
            {
                styleManager = value;
                if (value != null)
                {
                    MetroStyleManager.ApplyTo(this, value.Style, value.Theme, value);
                }
            }
        }

        void IMetroStyledControl.SetStyleAndTheme(MetroColorStyle style, MetroThemeStyle theme)
        {
            styledByManager = true;
            metroStyle = style;
            metroTheme = theme;
            UpdateColors();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (styledByManager)
            {
                MetroStyleManager.ApplyTo(e.Control, metroStyle, metroTheme, null);
            }
        }

        private void UpdateColors()
        {
            BackColor = MetroTheme.Back(metroTheme);
            ForeColor = MetroTheme.Fore(metroTheme);
        }
    }
}

// Stand-in for the MetroFramework UI library, written from the program's callers.

using System.ComponentModel;
using System.Windows.Forms;
using MetroFramework.Drawing;

namespace MetroFramework.Components
{
    /// <summary>A tool tip coloured by its theme.</summary>
    public class MetroToolTip : ToolTip
    {
        private MetroColorStyle metroStyle = MetroColorStyle.Blue;
        private MetroThemeStyle metroTheme = MetroThemeStyle.Light;
        private MetroStyleManager styleManager;

        public MetroToolTip()
        {
            UpdateColors();
        }

        [DefaultValue(MetroColorStyle.Blue)]
        public MetroColorStyle Style
        {
            get { return metroStyle; }
            set
            {
                metroStyle = value;
                UpdateColors();
            }
        }

        [DefaultValue(MetroThemeStyle.Light)]
        public MetroThemeStyle Theme
        {
            get { return metroTheme; }
            set
            {
                metroTheme = value;
                UpdateColors();
            }
        }

        [DefaultValue(null)]
        public MetroStyleManager StyleManager
        {
            get { return styleManager; }
            set
            {
                styleManager = value;
                if (value != null)
                {
                    metroStyle = value.Style;
                    metroTheme = value.Theme;
                    UpdateColors();
                }
            }
        }

        private void UpdateColors()
        {
            BackColor = MetroTheme.FieldBack(metroTheme);
            ForeColor = MetroTheme.Fore(metroTheme);
        }
    }
}

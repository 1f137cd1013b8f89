// Stand-in for the MetroFramework UI library, written from the program's callers.

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Components;
using MetroFramework.Drawing;

namespace MetroFramework.Controls
{
    /// <summary>
    /// A check box in the theme's text colour; with UseCustomForeColor it keeps the ForeColor
    /// given to it.
    /// </summary>
    public class MetroCheckBox : CheckBox, IMetroStyledControl
    {
        private MetroColorStyle metroStyle = MetroColorStyle.Default;
        private MetroThemeStyle metroTheme = MetroThemeStyle.Default;
        private MetroStyleManager styleManager;
        private bool useCustomForeColor;

        public MetroCheckBox()
        {
            Font = MetroTheme.Font(12f, FontStyle.Regular);
            UpdateColors();
        }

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

        [DefaultValue(false)]
        public bool UseCustomForeColor
        {
            get { return useCustomForeColor; }
            set
            {
                useCustomForeColor = value;
                UpdateColors();
            }
        }

        [DefaultValue(false)]
        public bool UseSelectable { get; set; }

        void IMetroStyledControl.SetStyleAndTheme(MetroColorStyle style, MetroThemeStyle theme)
        {
            metroStyle = style;
            metroTheme = theme;
            UpdateColors();
        }

        private void UpdateColors()
        {
            if (!useCustomForeColor)
            {
                ForeColor = MetroTheme.Fore(metroTheme);
            }
        }
    }
}

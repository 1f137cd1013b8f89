// Stand-in for the MetroFramework UI library, written from the program's callers.

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Components;
using MetroFramework.Drawing;

namespace MetroFramework.Controls
{
    /// <summary>
    /// A data grid in the theme's colours, with headers and selected rows in the accent colour.
    /// The alternating row colour is left to the program.
    /// </summary>
    public class MetroGrid : DataGridView, IMetroStyledControl
    {
        private MetroColorStyle metroStyle = MetroColorStyle.Default;
        private MetroThemeStyle metroTheme = MetroThemeStyle.Default;
        private MetroStyleManager styleManager;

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

        void IMetroStyledControl.SetStyleAndTheme(MetroColorStyle style, MetroThemeStyle theme)
        {
            metroStyle = style;
            metroTheme = theme;
            UpdateColors();
        }

        private void UpdateColors()
        {
            Color back = MetroTheme.Back(metroTheme);
            Color accent = MetroPaint.GetStyleColor(metroStyle);
            Color accentFore = MetroTheme.ContrastFore(accent);

            EnableHeadersVisualStyles = false;
            BackgroundColor = back;
            GridColor = back;

            DefaultCellStyle.BackColor = back;
            DefaultCellStyle.ForeColor = MetroTheme.IsDark(metroTheme) ? Color.FromArgb(170, 170, 170) : Color.FromArgb(136, 136, 136);
            DefaultCellStyle.SelectionBackColor = accent;
            DefaultCellStyle.SelectionForeColor = accentFore;

            ColumnHeadersDefaultCellStyle.BackColor = accent;
            ColumnHeadersDefaultCellStyle.ForeColor = accentFore;
            ColumnHeadersDefaultCellStyle.SelectionBackColor = accent;
            ColumnHeadersDefaultCellStyle.SelectionForeColor = accentFore;

            RowHeadersDefaultCellStyle.BackColor = accent;
            RowHeadersDefaultCellStyle.ForeColor = accentFore;
            RowHeadersDefaultCellStyle.SelectionBackColor = accent;
            RowHeadersDefaultCellStyle.SelectionForeColor = accentFore;
            Invalidate();
        }
    }
}

// Stand-in for the MetroFramework UI library, written from the program's callers.

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Components;
using MetroFramework.Drawing;

namespace MetroFramework.Controls
{
    /// <summary>
    /// A tab control whose tab headers are drawn in the theme's colours, the selected one
    /// underlined in the accent colour.
    /// </summary>
    public class MetroTabControl : TabControl, IMetroStyledControl
    {
        private MetroColorStyle metroStyle = MetroColorStyle.Default;
        private MetroThemeStyle metroTheme = MetroThemeStyle.Default;
        private MetroStyleManager styleManager;

        public MetroTabControl()
        {
            DrawMode = TabDrawMode.OwnerDrawFixed;
            Font = MetroTheme.Font(14f, FontStyle.Regular);
            Padding = new Point(10, 8);
        }

        [DefaultValue(MetroColorStyle.Default)]
        public MetroColorStyle Style
        {
            get { return metroStyle; }
            set
            {
                metroStyle = value;
                Invalidate();
            }
        }

        [DefaultValue(MetroThemeStyle.Default)]
        public MetroThemeStyle Theme
        {
            get { return metroTheme; }
            set
            {
                metroTheme = value;
                Invalidate();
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
        public bool UseSelectable { get; set; }

        void IMetroStyledControl.SetStyleAndTheme(MetroColorStyle style, MetroThemeStyle theme)
        {
            metroStyle = style;
            metroTheme = theme;
            Invalidate();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= TabPages.Count)
            {
                return;
            }

            Rectangle bounds = GetTabRect(e.Index);
            bool selected = e.Index == SelectedIndex;
            using (SolidBrush back = new SolidBrush(MetroTheme.Back(metroTheme)))
            {
                e.Graphics.FillRectangle(back, bounds);
            }

            Color fore = selected ? MetroTheme.Fore(metroTheme) : MetroTheme.DisabledFore(metroTheme);
            if (!Enabled)
            {
                fore = MetroTheme.DisabledFore(metroTheme);
            }
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, bounds, fore,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);

            if (selected)
            {
                using (SolidBrush accent = new SolidBrush(MetroPaint.GetStyleColor(metroStyle)))
                {
                    e.Graphics.FillRectangle(accent, bounds.Left, bounds.Bottom - 3, bounds.Width, 3);
                }
            }
            base.OnDrawItem(e);
        }
    }
}

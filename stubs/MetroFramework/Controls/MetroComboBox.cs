// Stand-in for the MetroFramework UI library, written from the program's callers.

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Components;
using MetroFramework.Drawing;

namespace MetroFramework.Controls
{
    /// <summary>
    /// A drop-down list drawn in the theme's field colours, with the highlighted item in the
    /// accent colour. ItemHeight sets the height of each item.
    /// </summary>
    public class MetroComboBox : ComboBox, IMetroStyledControl
    {
        private MetroColorStyle metroStyle = MetroColorStyle.Default;
        private MetroThemeStyle metroTheme = MetroThemeStyle.Default;
        private MetroStyleManager styleManager;

        public MetroComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
            Font = MetroTheme.Font(14f, FontStyle.Regular);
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
        public bool UseSelectable { get; set; }

        void IMetroStyledControl.SetStyleAndTheme(MetroColorStyle style, MetroThemeStyle theme)
        {
            metroStyle = style;
            metroTheme = theme;
            UpdateColors();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            bool highlighted = (e.State & DrawItemState.Selected) != 0 && (e.State & DrawItemState.ComboBoxEdit) == 0;
            Color back = highlighted ? MetroPaint.GetStyleColor(metroStyle) : BackColor;
            Color fore = highlighted ? MetroTheme.ContrastFore(back) : Enabled ? ForeColor : MetroTheme.DisabledFore(metroTheme);

            using (SolidBrush brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                Rectangle textArea = new Rectangle(e.Bounds.X + 4, e.Bounds.Y, e.Bounds.Width - 4, e.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, textArea, fore,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
            base.OnDrawItem(e);
        }

        private void UpdateColors()
        {
            BackColor = MetroTheme.IsDark(metroTheme) ? MetroTheme.FieldBack(metroTheme) : Color.White;
            ForeColor = MetroTheme.Fore(metroTheme);
            Invalidate();
        }
    }
}

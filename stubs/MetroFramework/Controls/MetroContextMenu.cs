// Stand-in for the MetroFramework UI library, written from the program's callers.

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Components;
using MetroFramework.Drawing;
using MetroFramework.Forms;

namespace MetroFramework.Controls
{
    /// <summary>
    /// A context menu drawn in the theme's colours, the item under the mouse in the accent
    /// colour. A menu shown without a styled owner takes the look of the window that opens it.
    /// </summary>
    public class MetroContextMenu : ContextMenuStrip, IMetroStyledControl
    {
        private MetroColorStyle metroStyle = MetroColorStyle.Default;
        private MetroThemeStyle metroTheme = MetroThemeStyle.Default;
        private MetroStyleManager styleManager;

        public MetroContextMenu()
        {
            Renderer = new MetroMenuRenderer(this);
        }

        public MetroContextMenu(IContainer container)
            : base(container)
        {
            Renderer = new MetroMenuRenderer(this);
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

        void IMetroStyledControl.SetStyleAndTheme(MetroColorStyle style, MetroThemeStyle theme)
        {
            metroStyle = style;
            metroTheme = theme;
            Invalidate();
        }

        protected override void OnOpening(CancelEventArgs e)
        {
            if (styleManager == null)
            {
                // Menus opened with Show(point) or from a tray icon have no styled owner; they
                // follow the window showing them, else the active window, else the newest open
                // Metro window.
                MetroForm metroForm = (SourceControl != null ? SourceControl.FindForm() : Form.ActiveForm) as MetroForm;
                for (int i = Application.OpenForms.Count - 1; metroForm == null && i >= 0; i--)
                {
                    metroForm = Application.OpenForms[i] as MetroForm;
                }
                if (metroForm != null)
                {
                    metroStyle = metroForm.Style;
                    metroTheme = metroForm.Theme;
                }
            }
            base.OnOpening(e);
        }

        private class MetroMenuRenderer : ToolStripProfessionalRenderer
        {
            private readonly MetroContextMenu menu;

            public MetroMenuRenderer(MetroContextMenu menu)
            {
                this.menu = menu;
            }

            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {
                using (SolidBrush brush = new SolidBrush(MetroTheme.FieldBack(menu.metroTheme)))
                {
                    e.Graphics.FillRectangle(brush, e.AffectedBounds);
                }
            }

            protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
            {
                using (SolidBrush brush = new SolidBrush(MetroTheme.FieldBack(menu.metroTheme)))
                {
                    e.Graphics.FillRectangle(brush, e.AffectedBounds);
                }
            }

            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
            {
                using (Pen pen = new Pen(MetroTheme.Border(menu.metroTheme)))
                {
                    Rectangle r = e.AffectedBounds;
                    e.Graphics.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
                }
            }

            protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
            {
                bool highlighted = e.Item.Selected && e.Item.Enabled;
                Color back = highlighted ? MetroPaint.GetStyleColor(menu.metroStyle) : MetroTheme.FieldBack(menu.metroTheme);
                using (SolidBrush brush = new SolidBrush(back))
                {
                    e.Graphics.FillRectangle(brush, new Rectangle(Point.Empty, e.Item.Size));
                }
            }

            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
            {
                if (!e.Item.Enabled)
                {
                    e.TextColor = MetroTheme.DisabledFore(menu.metroTheme);
                }
                else if (e.Item.Selected)
                {
                    e.TextColor = MetroTheme.ContrastFore(MetroPaint.GetStyleColor(menu.metroStyle));
                }
                else
                {
                    e.TextColor = MetroTheme.Fore(menu.metroTheme);
                }
                base.OnRenderItemText(e);
            }

            protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
            {
                using (Pen pen = new Pen(MetroTheme.Border(menu.metroTheme)))
                {
                    int y = e.Item.Height / 2;
                    e.Graphics.DrawLine(pen, 4, y, e.Item.Width - 4, y);
                }
            }
        }
    }
}

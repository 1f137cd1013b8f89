// Stand-in for the MetroFramework UI library, written from the program's callers.

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Components;
using MetroFramework.Drawing;

namespace MetroFramework.Forms
{
    public enum MetroFormBorderStyle
    {
        None,
        FixedSingle
    }

    public enum MetroFormShadowType
    {
        None,
        Flat,
        DropShadow,
        SystemShadow,
        AeroShadow
    }

    /// <summary>
    /// A window painted in its theme's colours, with a thin accent bar along the top, the Text
    /// as a large header (DisplayHeader) and an accent border line (BorderStyle FixedSingle).
    /// Resizable false gives a fixed frame without a size grip. Once a style manager has styled
    /// it, controls added to it later take its style and theme.
    /// </summary>
    public class MetroForm : Form, IMetroStyledControl
    {
        private const int AccentBarHeight = 5;
        private const int HeaderLeft = 20;
        private const int HeaderTop = 20;

        private MetroColorStyle metroStyle = MetroColorStyle.Default;
        private MetroThemeStyle metroTheme = MetroThemeStyle.Default;
        private MetroStyleManager styleManager;
        private bool styledByManager;
        private bool displayHeader = true;
        private bool resizable = true;
        private MetroFormBorderStyle borderStyle = MetroFormBorderStyle.None;

        public MetroForm()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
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

        /// <summary>Draws the Text as a header in the top left of the window.</summary>
        [DefaultValue(true)]
        public bool DisplayHeader
        {
            get { return displayHeader; }
            set
            {
                displayHeader = value;
                Invalidate();
            }
        }

        /// <summary>False gives a fixed frame that the user cannot resize and hides the size grip.</summary>
        [DefaultValue(true)]
        public bool Resizable
        {
            get { return resizable; }
            set
            {
                resizable = value;
                FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle;
                SizeGripStyle = value ? SizeGripStyle.Auto : SizeGripStyle.Hide;
            }
        }

        /// <summary>FixedSingle draws a one pixel line in the accent colour around the window.</summary>
        [DefaultValue(MetroFormBorderStyle.None)]
        public MetroFormBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                Invalidate();
            }
        }

        public MetroFormShadowType ShadowType { get; set; }

        public bool ApplyImageInvert { get; set; }

        public Padding BackImagePadding { get; set; }

        public int BackMaxSize { get; set; }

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

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color accent = MetroPaint.GetStyleColor(metroStyle);

            using (SolidBrush bar = new SolidBrush(accent))
            {
                e.Graphics.FillRectangle(bar, 0, 0, ClientSize.Width, AccentBarHeight);
            }

            if (displayHeader && !string.IsNullOrEmpty(Text))
            {
                Rectangle header = new Rectangle(HeaderLeft, HeaderTop, ClientSize.Width - 2 * HeaderLeft, 36);
                TextRenderer.DrawText(e.Graphics, Text, MetroTheme.Font(24f, FontStyle.Regular), header, MetroTheme.Fore(metroTheme),
                    TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
            }

            if (borderStyle == MetroFormBorderStyle.FixedSingle)
            {
                using (Pen pen = new Pen(accent))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
                }
            }
        }

        private void UpdateColors()
        {
            BackColor = MetroTheme.Back(metroTheme);
            ForeColor = MetroTheme.Fore(metroTheme);
            Invalidate();
        }
    }
}

// Stand-in for the MetroFramework UI library, written from the program's callers.

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Components;
using MetroFramework.Drawing;

namespace MetroFramework.Controls
{
    /// <summary>
    /// A label in the theme's text colour, or the accent colour with UseStyleColors; with
    /// UseCustomForeColor it keeps the ForeColor given to it. FontSize and FontWeight pick the font.
    /// </summary>
    public class MetroLabel : Label, IMetroStyledControl
    {
        private MetroColorStyle metroStyle = MetroColorStyle.Default;
        private MetroThemeStyle metroTheme = MetroThemeStyle.Default;
        private MetroStyleManager styleManager;
        private MetroLabelSize fontSize = MetroLabelSize.Medium;
        private MetroLabelWeight fontWeight = MetroLabelWeight.Light;
        private bool useStyleColors;
        private bool useCustomForeColor;

        public MetroLabel()
        {
            UpdateFont();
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

        [DefaultValue(MetroLabelSize.Medium)]
        public MetroLabelSize FontSize
        {
            get { return fontSize; }
            set
            {
                fontSize = value;
                UpdateFont();
            }
        }

        [DefaultValue(MetroLabelWeight.Light)]
        public MetroLabelWeight FontWeight
        {
            get { return fontWeight; }
            set
            {
                fontWeight = value;
                UpdateFont();
            }
        }

        [DefaultValue(false)]
        public bool UseStyleColors
        {
            get { return useStyleColors; }
            set
            {
                useStyleColors = value;
                UpdateColors();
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

        /// <summary>Lets long text wrap onto more lines (a label that is not AutoSize wraps anyway).</summary>
        [DefaultValue(false)]
        public bool WrapToLine { get; set; }

        void IMetroStyledControl.SetStyleAndTheme(MetroColorStyle style, MetroThemeStyle theme)
        {
            metroStyle = style;
            metroTheme = theme;
            UpdateColors();
        }

        private void UpdateFont()
        {
            float pixels = fontSize == MetroLabelSize.Small ? 12f : fontSize == MetroLabelSize.Tall ? 18f : 14f;
            Font = MetroTheme.Font(pixels, fontWeight == MetroLabelWeight.Bold ? FontStyle.Bold : FontStyle.Regular);
        }

        private void UpdateColors()
        {
            if (useCustomForeColor)
            {
                return;
            }
            ForeColor = useStyleColors ? MetroPaint.GetStyleColor(metroStyle) : MetroTheme.Fore(metroTheme);
        }
    }
}

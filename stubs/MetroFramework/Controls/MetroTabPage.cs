// Stand-in for the MetroFramework UI library, written from the program's callers.

using System.ComponentModel;
using System.Windows.Forms;
using MetroFramework.Components;
using MetroFramework.Drawing;

namespace MetroFramework.Controls
{
    /// <summary>
    /// A tab page painted in its theme's colours. Once a style manager has styled it, controls
    /// added to it later take its style and theme.
    /// </summary>
    public class MetroTabPage : TabPage, IMetroStyledControl
    {
        private MetroColorStyle metroStyle = MetroColorStyle.Default;
        private MetroThemeStyle metroTheme = MetroThemeStyle.Default;
        private MetroStyleManager styleManager;
        private bool styledByManager;
        private bool useCustomForeColor;

        public MetroTabPage()
        {
            UseVisualStyleBackColor = false;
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

        /// <summary>When set, the page keeps the ForeColor given to it.</summary>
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

        public bool HorizontalScrollbarBarColor { get; set; }

        public bool HorizontalScrollbarHighlightOnWheel { get; set; }

        public int HorizontalScrollbarSize { get; set; }

        public bool VerticalScrollbarBarColor { get; set; }

        public bool VerticalScrollbarHighlightOnWheel { get; set; }

        public int VerticalScrollbarSize { get; set; }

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
            if (!useCustomForeColor)
            {
                ForeColor = MetroTheme.Fore(metroTheme);
            }
        }
    }
}

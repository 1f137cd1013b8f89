// Stand-in for the MetroFramework UI library, written from the program's callers.

using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MetroFramework.Components
{
    /// <summary>
    /// Implemented by every Metro control: the style manager sets the control's style and theme
    /// through it, and reads the control's own manager.
    /// </summary>
    internal interface IMetroStyledControl
    {
        MetroStyleManager StyleManager { get; }

        void SetStyleAndTheme(MetroColorStyle style, MetroThemeStyle theme);
    }

    /// <summary>
    /// Holds an accent style and a theme and restyles its owner and all of the owner's controls
    /// (recursively) whenever Style, Theme or Owner changes.
    /// </summary>
    public class MetroStyleManager : Component, ICloneable, ISupportInitialize
    {
        private MetroColorStyle metroStyle = MetroColorStyle.Blue;
        private MetroThemeStyle metroTheme = MetroThemeStyle.Light;
        private Control owner;
        private bool initializing;

        public MetroStyleManager()
        {
        }

        public MetroStyleManager(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        [DefaultValue(MetroColorStyle.Blue)]
        public MetroColorStyle Style
        {
            get { return metroStyle; }
            set
            {
                metroStyle = value;
                Restyle();
            }
        }

        [DefaultValue(MetroThemeStyle.Light)]
        public MetroThemeStyle Theme
        {
            get { return metroTheme; }
            set
            {
                metroTheme = value;
                Restyle();
            }
        }

        /// <summary>
        /// The control (a form or a user control) whose tree this manager styles. Setting it
        /// restyles that tree at once.
        /// </summary>
        public Control Owner
        {
            get { return owner; }
            set
            {
                owner = value;
                Restyle();
            }
        }

        /// <summary>A copy with the same style and theme and no owner.</summary>
        public object Clone()
        {
            MetroStyleManager copy = new MetroStyleManager();
            copy.metroStyle = metroStyle;
            copy.metroTheme = metroTheme;
            return copy;
        }

        /// <summary>A copy with the same style and theme that styles the given owner.</summary>
        public object Clone(Control owner)
        {
            MetroStyleManager copy = (MetroStyleManager)Clone();
            copy.Owner = owner;
            return copy;
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            Restyle();
        }

        private void Restyle()
        {
            if (initializing || owner == null || owner.IsDisposed)
            {
                return;
            }
            ApplyTo(owner, metroStyle, metroTheme, this);
        }

        /// <summary>
        /// Gives the control and every control under it the style and theme. A control met on the
        /// way that has its own manager gets that manager updated too, so what it creates later
        /// follows the same look.
        /// </summary>
        internal static void ApplyTo(Control control, MetroColorStyle style, MetroThemeStyle theme, MetroStyleManager source)
        {
            if (control == null || control.IsDisposed)
            {
                return;
            }

            IMetroStyledControl styled = control as IMetroStyledControl;
            if (styled != null)
            {
                MetroStyleManager own = styled.StyleManager;
                if (own != null && own != source)
                {
                    own.metroStyle = style;
                    own.metroTheme = theme;
                }
                styled.SetStyleAndTheme(style, theme);
            }

            if (control.ContextMenuStrip != null && control.ContextMenuStrip != control)
            {
                ApplyTo(control.ContextMenuStrip, style, theme, source);
            }

            foreach (Control child in control.Controls)
            {
                ApplyTo(child, style, theme, source);
            }
        }
    }
}

// Stand-in for the MetroFramework UI library, written from the program's callers.

using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Drawing
{
    public static class MetroPaint
    {
        /// <summary>
        /// The accent colour of a style. Default is the same as Blue.
        /// </summary>
        public static Color GetStyleColor(MetroColorStyle style)
        {
            switch (style)
            {
                case MetroColorStyle.Black:
                    return MetroColors.Black;
                case MetroColorStyle.White:
                    return MetroColors.White;
                case MetroColorStyle.Silver:
                    return MetroColors.Silver;
                case MetroColorStyle.Green:
                    return MetroColors.Green;
                case MetroColorStyle.Lime:
                    return MetroColors.Lime;
                case MetroColorStyle.Teal:
                    return MetroColors.Teal;
                case MetroColorStyle.Orange:
                    return MetroColors.Orange;
                case MetroColorStyle.Brown:
                    return MetroColors.Brown;
                case MetroColorStyle.Pink:
                    return MetroColors.Pink;
                case MetroColorStyle.Magenta:
                    return MetroColors.Magenta;
                case MetroColorStyle.Purple:
                    return MetroColors.Purple;
                case MetroColorStyle.Red:
                    return MetroColors.Red;
                case MetroColorStyle.Yellow:
                    return MetroColors.Yellow;
                default:
                    return MetroColors.Blue;
            }
        }
    }

    /// <summary>
    /// Theme colours and fonts shared by the controls. Default counts as Light.
    /// </summary>
    internal static class MetroTheme
    {
        private static readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();

        public static bool IsDark(MetroThemeStyle theme)
        {
            return theme == MetroThemeStyle.Dark;
        }

        public static Color Back(MetroThemeStyle theme)
        {
            return IsDark(theme) ? Color.FromArgb(17, 17, 17) : Color.FromArgb(255, 255, 255);
        }

        public static Color Fore(MetroThemeStyle theme)
        {
            return IsDark(theme) ? Color.FromArgb(204, 204, 204) : Color.FromArgb(17, 17, 17);
        }

        public static Color DisabledFore(MetroThemeStyle theme)
        {
            return IsDark(theme) ? Color.FromArgb(85, 85, 85) : Color.FromArgb(163, 163, 163);
        }

        public static Color Border(MetroThemeStyle theme)
        {
            return IsDark(theme) ? Color.FromArgb(68, 68, 68) : Color.FromArgb(204, 204, 204);
        }

        /// <summary>Background of buttons, text boxes and combo boxes.</summary>
        public static Color FieldBack(MetroThemeStyle theme)
        {
            return IsDark(theme) ? Color.FromArgb(34, 34, 34) : Color.FromArgb(238, 238, 238);
        }

        public static Color HoverBack(MetroThemeStyle theme)
        {
            return IsDark(theme) ? Color.FromArgb(170, 170, 170) : Color.FromArgb(102, 102, 102);
        }

        public static Color HoverFore(MetroThemeStyle theme)
        {
            return IsDark(theme) ? Color.FromArgb(17, 17, 17) : Color.FromArgb(255, 255, 255);
        }

        /// <summary>White or near-black, whichever reads better on the given background.</summary>
        public static Color ContrastFore(Color back)
        {
            return back.GetBrightness() > 0.75f && back.A > 0 ? Color.FromArgb(17, 17, 17) : Color.White;
        }

        /// <summary>A shared font of the given pixel size; fonts are cached and never disposed.</summary>
        public static Font Font(float pixels, FontStyle style)
        {
            string key = pixels + "|" + style;
            Font font;
            lock (fonts)
            {
                if (!fonts.TryGetValue(key, out font))
                {
                    font = new Font("Segoe UI", pixels, style, GraphicsUnit.Pixel);
                    fonts[key] = font;
                }
            }
            return font;
        }

        public static TextFormatFlags Flags(ContentAlignment align)
        {
            TextFormatFlags flags = TextFormatFlags.EndEllipsis;
            switch (align)
            {
                case ContentAlignment.TopLeft:
                    return flags | TextFormatFlags.Top | TextFormatFlags.Left;
                case ContentAlignment.TopCenter:
                    return flags | TextFormatFlags.Top | TextFormatFlags.HorizontalCenter;
                case ContentAlignment.TopRight:
                    return flags | TextFormatFlags.Top | TextFormatFlags.Right;
                case ContentAlignment.MiddleLeft:
                    return flags | TextFormatFlags.VerticalCenter | TextFormatFlags.Left;
                case ContentAlignment.MiddleRight:
                    return flags | TextFormatFlags.VerticalCenter | TextFormatFlags.Right;
                case ContentAlignment.BottomLeft:
                    return flags | TextFormatFlags.Bottom | TextFormatFlags.Left;
                case ContentAlignment.BottomCenter:
                    return flags | TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
                case ContentAlignment.BottomRight:
                    return flags | TextFormatFlags.Bottom | TextFormatFlags.Right;
                default:
                    return flags | TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter;
            }
        }

        /// <summary>Where a box of the given size sits inside bounds for an alignment.</summary>
        public static Point Align(Rectangle bounds, Size size, ContentAlignment align)
        {
            int x;
            int y;
            switch (align)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    x = bounds.Left;
                    break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    x = bounds.Right - size.Width;
                    break;
                default:
                    x = bounds.Left + (bounds.Width - size.Width) / 2;
                    break;
            }
            switch (align)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    y = bounds.Top;
                    break;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    y = bounds.Bottom - size.Height;
                    break;
                default:
                    y = bounds.Top + (bounds.Height - size.Height) / 2;
                    break;
            }
            return new Point(x, y);
        }
    }
}

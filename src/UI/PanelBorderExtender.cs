/*
 * Draws straight-line borders on a WinForms Panel by attaching to its Paint event in the
 * constructor. On each repaint it insets the client rectangle by Padding, works out the four
 * corner points from the inset width and height, and draws the sides selected by Border with one
 * pen built from BorderColor and BorderSize. The properties can be changed after construction and
 * take effect on the next paint.
 */
using System;
using System.Windows.Forms;
using MetroFramework;
using System.Drawing;

namespace WellaVio.AppManager.UI
{
    internal class PanelBorderExtender
    {
        [Flags]
        public enum BorderType
        {
            /// <summary>
            /// No member is zero, and All is a bit of its own rather than the union of the four
            /// sides, so target_Paint tests it by equality.
            /// </summary>
            Top = 0x01 << 1,
            Bottom = 0x01 << 2,
            Right = 0x01 << 3,
            Left = 0x01 << 4,
            All = 0x01 << 5
        }

        private Panel target;
        public Panel Target
        {
            get { return target; }
        }

        public BorderType Border { get; set; }

        public int BorderSize { get; set; }

        public Color BorderColor { get; set; }

        public Padding Padding { get; set; }

        public PanelBorderExtender(Panel target)
        {
            this.target = target;
            this.target.Paint += target_Paint;

            // These defaults draw all four sides, 2 pixels wide, flush with the client edges.
            this.Padding = new Padding(0);
            this.BorderSize = 2;
            this.BorderColor = MetroColors.Blue;
            this.Border = BorderType.All;
        }

        void target_Paint(object sender, PaintEventArgs e)
        {
            Point topStart = target.ClientRectangle.Location;
            topStart.Offset(Padding.Left, Padding.Top);
            Point topEnd = topStart;
            topEnd.Offset(GetBorderWidth(), 0);

            // For a 100x50 client area with padding 5 on every side: top (5,5)-(95,5), bottom
            // (5,45)-(95,45).
            Point bottomStart = topStart;
            bottomStart.Offset(0, GetBorderHeight());
            Point bottomEnd = topEnd;
            bottomEnd.Offset(0, GetBorderHeight());

            // A new pen is made and disposed on each paint, so later BorderColor or BorderSize
            // changes are used.
            using (var pen = new Pen(this.BorderColor, this.BorderSize))
            {
                // All draws every side only when it is the whole value; combined with other bits,
                // the equality fails and just the named sides are drawn.
                if (Border == BorderType.All || Border.HasFlag(BorderType.Top))
                {
                    e.Graphics.DrawLine(pen, topStart, topEnd);
                }
                if (Border == BorderType.All || Border.HasFlag(BorderType.Right))
                {
                    e.Graphics.DrawLine(pen, topEnd, bottomEnd);
                }
                if (Border == BorderType.All || Border.HasFlag(BorderType.Bottom))
                {
                    e.Graphics.DrawLine(pen, bottomStart, bottomEnd);
                }
                if (Border == BorderType.All || Border.HasFlag(BorderType.Left))
                {
                    e.Graphics.DrawLine(pen, topStart, bottomStart);
                }
            }
        }

        private int GetBorderWidth()
        {
            // This is the span between left and right padding, so offsetting topStart by it puts
            // the right side at client width minus right padding.
            return target.ClientRectangle.Width - Padding.Right - Padding.Left;
        }

        private int GetBorderHeight()
        {
            return target.ClientRectangle.Height - Padding.Top - Padding.Bottom; ;
        }
    }
}

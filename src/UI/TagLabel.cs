/*
 * Paints a label's background as a coloured tag whose width follows the measured text; Label then
 * draws the text over it, white by default.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WellaVio.AppManager.UI
{
    public class TagLabel : Label
    {
        public TagLabel()
        {
            TagColor = Color.FromArgb(203, 28, 0);
            ForeColor = Color.White;
        }

        public Color TagColor { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            SizeF textSize = e.Graphics.MeasureString(Text, Font);
            // For text 40 wide and a height of 20, the points are (0,0), (53,0), (47,10), (53,20)
            // and (0,20): a band with a 6-pixel notch at mid-height on its right edge.
            Point[] shape = new Point[] { new Point(0, 0), new Point((int)textSize.Width + 13, 0), new Point((int)textSize.Width + 7, Height / 2), new Point((int)textSize.Width + 13, Height), new Point(0, Height) };

            using (SolidBrush b = new SolidBrush(BackColor))
            {
                // The clip area is filled with BackColor first, so space beyond the tag shows the
                // label's own background.
                e.Graphics.FillRectangle(b, e.ClipRectangle);
            }
            using (SolidBrush b = new SolidBrush(TagColor))
            {
                e.Graphics.FillPolygon(b, shape);
            }
        }
    }
}

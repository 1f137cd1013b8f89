// Stand-in for the System.Drawing.Extended ExtendedGraphics helper, written from the program's
// callers (MainForm draws its update-count badges with it).
using System.Drawing.Drawing2D;

namespace System.Drawing.Extended
{
    public class ExtendedGraphics
    {
        private readonly Graphics graphics;

        public ExtendedGraphics(Graphics graphics)
        {
            if (graphics == null)
            {
                throw new ArgumentNullException("graphics");
            }
            this.graphics = graphics;
        }

        /// <summary>
        /// Fills a rectangle whose four corners are rounded with the given radius. The radius is
        /// limited to half the shorter side; a radius of zero or less fills a plain rectangle.
        /// </summary>
        public void FillRoundRectangle(Brush brush, float x, float y, float width, float height, float radius)
        {
            if (brush == null)
            {
                throw new ArgumentNullException("brush");
            }
            if (width <= 0 || height <= 0)
            {
                return;
            }

            float r = Math.Min(radius, Math.Min(width, height) / 2f);
            if (r <= 0)
            {
                graphics.FillRectangle(brush, x, y, width, height);
                return;
            }

            using (GraphicsPath path = CreateRoundRectangle(x, y, width, height, r))
            {
                SmoothingMode oldMode = graphics.SmoothingMode;
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.FillPath(brush, path);
                graphics.SmoothingMode = oldMode;
            }
        }

        private static GraphicsPath CreateRoundRectangle(float x, float y, float width, float height, float radius)
        {
            float d = radius * 2f;
            GraphicsPath path = new GraphicsPath();
            path.AddArc(x, y, d, d, 180f, 90f);
            path.AddArc(x + width - d, y, d, d, 270f, 90f);
            path.AddArc(x + width - d, y + height - d, d, d, 0f, 90f);
            path.AddArc(x, y + height - d, d, d, 90f, 90f);
            path.CloseFigure();
            return path;
        }
    }
}

// Replacement for CloudToolkitN6's CloudStartMenu (the toolkit can't be had): the button bar at
// the player's bottom. It paints its background from the four fill colours and two line colours
// and holds the caption buttons; the other properties that the designer sets are kept as given.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CloudToolkitN6.Windows.Vista
{
    /// <summary>
    /// A bar with a two-band gradient background that holds caption buttons.
    /// </summary>
    public class CloudStartMenu : Panel
    {
        public enum ControlOrientation
        {
            Horizontal,
            Vertical
        }

        public CloudStartMenu()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public Color FillColor1 { get; set; }
        public Color FillColor2 { get; set; }
        public Color FillColor3 { get; set; }
        public Color FillColor4 { get; set; }
        public Color LineColor1 { get; set; }
        public Color LineColor2 { get; set; }
        public int ButtonsStartPosition { get; set; }
        public byte ControlOpacity { get; set; }
        public int HorizontalButtonSpacing { get; set; }
        public int VerticalButtonSpacing { get; set; }
        public ControlOrientation Orientation { get; set; }
        public string TaskbarText { get; set; }

        /// <summary>
        /// Upper half from FillColor1 to FillColor2, lower half from FillColor3 to FillColor4, with
        /// LineColor1 and LineColor2 as the two top lines.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            int half = Height / 2;
            if (half > 0)
            {
                using (Brush upper = new LinearGradientBrush(new Rectangle(0, 0, Width, half), FillColor1, FillColor2, LinearGradientMode.Vertical))
                using (Brush lower = new LinearGradientBrush(new Rectangle(0, half, Width, Height - half), FillColor3, FillColor4, LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(upper, 0, 0, Width, half);
                    e.Graphics.FillRectangle(lower, 0, half, Width, Height - half);
                }
            }
            using (Pen line1 = new Pen(LineColor1))
            using (Pen line2 = new Pen(LineColor2))
            {
                e.Graphics.DrawLine(line1, 0, 0, Width, 0);
                e.Graphics.DrawLine(line2, 0, 1, Width, 1);
            }
            base.OnPaint(e);
        }
    }
}

/*
 * Paints Windows Forms tool strips, menus and status strips in a custom style by overriding the
 * ToolStripRenderer hooks that the framework calls while painting each strip and item. Selected or
 * pressed menu items get a rounded shape filled with two stacked gradient bands, the upper band
 * spanning a third plus a quarter of the item height. Drop-down menus and status strips use the
 * same split for their backgrounds. The rounded shape lives in the shared menuPath field, which
 * createPath rebuilds before each use, and firstGradientHeight is likewise recomputed by each
 * method that reads it. Brushes, pens and paths made inside a method are disposed before it
 * returns, while those kept in fields are reused across paints.
 */
namespace CloudDocumentReader
{
    using System.Drawing;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;

    class CloudToolstripRenderer : ToolStripRenderer
    {
        /// <summary>
        /// The image-margin pen and brush are created once and used on every OnRenderImageMargin
        /// call, so that method does not dispose them.
        /// </summary>
        private Pen imageBorderPen = new Pen(Color.White);
        private Brush imageMarginBrush = new SolidBrush(Color.Black);

        /// <summary>
        /// Created and disposed within each OnRenderToolStripBackground call, and held in fields
        /// only between those two steps.
        /// </summary>
        private Brush gradientBrush1;
        private Brush gradientBrush2;

        /// <summary>
        /// Scratch value computed as height / 3 + height / 4 with integer division, so a height of
        /// 22 gives 7 + 5 = 12. Every method that reads it assigns it first, so no value carries
        /// over between calls.
        /// </summary>
        private int firstGradientHeight;

        /// <summary>
        /// Set in the constructor. These color the upper and lower bands of drop-down menu and
        /// status strip backgrounds.
        /// </summary>
        private Color firstGradientColor_1;
        private Color firstGradientColor_2;
        private Color secondGradientColor_1;
        private Color secondGradientColor_2;

        private Pen toolstripBorderPen = new Pen(Color.DarkGray);
        private Pen toolstripBorderPen2 = new Pen(Color.DarkGray);
        private Pen separatorPen = new Pen(Color.Gray);

        private Brush menuItemBrush;

        private Pen menuItemBackgroundPenLight = new Pen(Color.FromArgb(255, 244, 208));
        private Pen menuItemBackgroundPenWhite = new Pen(Color.FromArgb(255, 255, 255));
        private Pen menuItemBackgroundPen = new Pen(Color.DarkGray);
        private Pen menuItemBackgroundPen2 = new Pen(Color.FromArgb(194, 169, 119));
        private Pen menuItemBackgroundPen3 = new Pen(Color.FromArgb(112, 148, 191));

        /// <summary>
        /// Solid fill for a pressed item on a MenuStrip.
        /// </summary>
        private Color menuItemBackgroundFillBrushColor = Color.Black;

        /// <summary>
        /// The first two pairs color the upper and lower bands of a selected item. The pairs ending
        /// in _2 color the same bands of a pressed item outside a MenuStrip.
        /// </summary>
        private Color goldenBrush1_Color1 = Color.FromArgb(255, 245, 206);
        private Color goldenBrush1_Color2 = Color.FromArgb(255, 226, 135);

        private Color goldenBrush2_Color1 = Color.FromArgb(255, 214, 80);
        private Color goldenBrush2_Color2 = Color.FromArgb(255, 232, 149);

        private Color goldenBrush1_Color1_2 = Color.FromArgb(245, 231, 176);
        private Color goldenBrush1_Color2_2 = Color.FromArgb(245, 210, 102);

        private Color goldenBrush2_Color1_2 = Color.FromArgb(245, 196, 35);
        private Color goldenBrush2_Color2_2 = Color.FromArgb(245, 214, 104);


        /// <summary>
        /// Replaced by createPath on every call, so after the first call it holds the shape from
        /// the latest createPath.
        /// </summary>
        private GraphicsPath menuPath;
        /// <summary>
        /// AddArc uses this as the width and height of each corner's bounding box, so the visible
        /// corner radius is half of it, 4 pixels.
        /// </summary>
        private int menuRadius = 8;

        public CloudToolstripRenderer()
        {
            // Starts as an empty path so that createPath's first Dispose call has an object to
            // release.
            menuPath = new GraphicsPath();

            // All four band colors are equal, so each band paints as one flat color even though it
            // uses a gradient brush.
            firstGradientColor_1 = Color.FromArgb(0, 0, 0);
            firstGradientColor_2 = Color.FromArgb(0, 0, 0);
            secondGradientColor_1 = Color.FromArgb(0, 0, 0);
            secondGradientColor_2 = Color.FromArgb(0, 0, 0);

            menuItemBrush = new SolidBrush(Color.FromArgb(223, 237, 254));
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;


            // The arrow is white on an unselected item and black on a selected one.
            Brush brush;
            if (!e.Item.Selected)
            {
                brush = new SolidBrush(Color.White);
            }
            else
            {
                brush = new SolidBrush(Color.Black);
            }




            // Triangle pointing right, 5 pixels wide, with its left edge 20 pixels in from the
            // item's right side. The lower point divides Height / 3 as integers before doubling,
            // while the upper point divides as floats. For a 100 x 25 item the points are (80,
            // 8.33), (80, 16) and (85, 12.5).
            GraphicsPath outerArrowPath = new GraphicsPath();

            outerArrowPath.AddLine(new PointF(e.Item.Width - 20, e.Item.Height / 3f), new PointF(e.Item.Width - 20,
                                                                              e.Item.Height / 3 * 2f));
            outerArrowPath.AddLine(new PointF(e.Item.Width - 20, e.Item.Height / 3 * 2f),
                                   new PointF(e.Item.Width - 15, e.Item.Height / 2f));
            outerArrowPath.AddLine(new PointF(e.Item.Width - 15, e.Item.Height / 2f),
                                   new PointF(e.Item.Width - 20, e.Item.Height / 3f));

            // FillPath treats the open three-line figure as closed, so the whole triangle is
            // filled.
            e.Graphics.FillPath(brush, outerArrowPath);
            brush.Dispose();
            outerArrowPath.Dispose();
        }


        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            // Only a selected, enabled button gets a background. In every other state nothing is
            // drawn here.
            if (e.Item.Selected)
            {
                if (e.Item.Enabled)
                {
                    // Vertical gradient from light gray at y 1 to white at the item's bottom,
                    // filling everything except the first row and column.
                    Brush b = new LinearGradientBrush(new Point(1, 1), new Point(1, e.Item.Height),
                                                      Color.FromArgb(222, 222, 222), Color.FromArgb(255, 255, 255));
                    Rectangle r = new Rectangle(1, 1, e.Item.Width - 1, e.Item.Height);
                    e.Graphics.FillRectangle(b, r);
                    b.Dispose();

                    // The frame is one pixel smaller than the item, so the pen's right and bottom
                    // lines land on the last pixel inside the item's bounds.
                    Pen framePen = new Pen(Color.FromArgb(201, 201, 201));
                    e.Graphics.DrawRectangle(framePen, new Rectangle(0, 0, e.Item.Width - 1, e.Item.Height - 1));
                    framePen.Dispose();
                }
            }
        }

        protected override void OnRenderDropDownButtonBackground(ToolStripItemRenderEventArgs e)
        {
            // Drop-down buttons reuse the plain button look.
            OnRenderButtonBackground(e);
        }

        /// <summary>
        /// Left empty, so no generic item background is drawn. Buttons and menu items are painted
        /// by their own overrides.
        /// </summary>
        protected override void OnRenderItemBackground(ToolStripItemRenderEventArgs e)
        {

        }

        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            // Fills the margin, then draws a vertical line at x equal to the margin's width,
            // running from the margin's top to its height.
            e.Graphics.FillRectangle(imageMarginBrush, e.AffectedBounds);
            e.Graphics.DrawLine(imageBorderPen, new Point(e.AffectedBounds.Width, e.AffectedBounds.Y), new Point(e.AffectedBounds.Width, e.AffectedBounds.Height));
        }

        /// <summary>
        /// Rebuilds menuPath as a rounded rectangle with corner arcs of size radius. The right and
        /// bottom arcs are placed from rectangle.Right and rectangle.Bottom, so the shape lines up
        /// with the rectangle wherever it starts. For (3,1,100,20) with radius 8, the top-right arc
        /// starts at x=95 and ends at the rectangle's right edge, x=103.
        /// </summary>
        private void createPath(Rectangle rectangle, int radius)
        {
            // Releases the previous path before the field is replaced.
            menuPath.Dispose();

            menuPath = new GraphicsPath();

            int topLeftArcWidth = radius;
            int topRightArcWidth = radius;
            int bottomLeftArcWidth = radius;
            int bottomRightArcWidth = radius;

            // Arcs are added clockwise from the top-left. GraphicsPath joins each arc's end to the
            // next arc's start with a straight line, and those lines form the top, right and
            // bottom edges.
            menuPath.AddArc(rectangle.X, rectangle.Y, topLeftArcWidth, topLeftArcWidth, 180, 90);

            menuPath.AddArc(rectangle.Right - topRightArcWidth, rectangle.Y, topRightArcWidth, topRightArcWidth,
                            270, 90);

            menuPath.AddArc(rectangle.Right - bottomRightArcWidth, rectangle.Bottom - bottomRightArcWidth,
                            bottomRightArcWidth, bottomRightArcWidth, 0, 90);

            menuPath.AddArc(rectangle.X, rectangle.Bottom - bottomLeftArcWidth, bottomLeftArcWidth,
                            bottomLeftArcWidth, 90, 90);

            // Closing the figure adds the left edge from the bottom-left arc back to the start.
            menuPath.CloseFigure();
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {

            if (e.Item.Selected)
            {
                if (e.Item.Enabled)
                {
                    // For a 100 x 22 item, firstGradientHeight is 12, rect is (3,1,94,20) and r2
                    // is (3,12,94,9). The path spans rows 1 to 21 and r2 covers rows 12 to 21, so
                    // the lower band hides everything the upper brush painted below row 12.
                    firstGradientHeight = e.Item.Height / 3 + e.Item.Height / 4;

                    Brush b =
                        new LinearGradientBrush(new Point(4, 1), new Point(4, firstGradientHeight),
                                                goldenBrush1_Color1, goldenBrush1_Color2);

                    // The lower brush starts one row above r2, so its colors begin just before the
                    // clipped band.
                    Brush b2 =
                        new LinearGradientBrush(new Point(4, firstGradientHeight - 1), new Point(4, e.Item.Height - 1),
                                                goldenBrush2_Color1, goldenBrush2_Color2);

                    Rectangle r2 =
                        new Rectangle(3, firstGradientHeight, e.Item.Width - 6,
                                      e.Item.Height - firstGradientHeight - 1);

                    Rectangle rect = new Rectangle(3, 1, e.Item.Width - 6, e.Item.Height - 2);

                    createPath(rect, menuRadius);

                    // The first brush fills the rounded path, then the second fills it again
                    // clipped to r2, so the two bands show one above the other.
                    e.Graphics.FillPath(b, menuPath);
                    // Saving and restoring the graphics state removes the r2 clip again. Without
                    // this, later drawing, including the outline below, would be cut to the lower
                    // band.
                    GraphicsState state = e.Graphics.Save();
                    e.Graphics.SetClip(r2, CombineMode.Intersect);
                    e.Graphics.FillPath(b2, menuPath);
                    e.Graphics.Restore(state);
                    b.Dispose();
                    b2.Dispose();

                    // Items on a MenuStrip get a gray outline. Items on any other strip get
                    // menuItemBackgroundPen2.
                    if (e.ToolStrip is MenuStrip)
                    {
                        createPath(rect, menuRadius);

                        e.Graphics.DrawPath(menuItemBackgroundPen, menuPath);
                    }
                    else
                    {
                        createPath(rect, menuRadius);

                        e.Graphics.DrawPath(menuItemBackgroundPen2, menuPath);
                    }
                }
            }

            // Checked after the selected state, so an item that is both selected and pressed gets
            // the pressed look painted on top.
            if (e.Item.Pressed)
            {
                if (e.Item.Enabled)
                {
                    if (e.ToolStrip is MenuStrip)
                    {
                        // A pressed MenuStrip item is filled with one solid color over a rounded
                        // path that starts at (1,1) and uses the item's full width and height.
                        Brush b = new SolidBrush(menuItemBackgroundFillBrushColor);

                        Rectangle rect = new Rectangle(1, 1, e.Item.Width, e.Item.Height);

                        createPath(rect, menuRadius);

                        e.Graphics.FillPath(b, menuPath);
                        b.Dispose();
                    }
                    else
                    {
                        // Same two-band fill as the selected state, but with the _2 colors and
                        // brushes anchored at x 1. The shape is the same rounded rectangle inset 3
                        // pixels, and the r2 clip only limits the second fill to rows from
                        // firstGradientHeight down.
                        firstGradientHeight = e.Item.Height / 3 + e.Item.Height / 4;

                        Brush b =
                            new LinearGradientBrush(new Point(1, 1), new Point(1, firstGradientHeight),
                                                    goldenBrush1_Color1_2, goldenBrush1_Color2_2);

                        Brush b2 =
                            new LinearGradientBrush(new Point(1, firstGradientHeight - 1), new Point(1, e.Item.Height - 1),
                                                    goldenBrush2_Color1_2, goldenBrush2_Color2_2);

                        Rectangle r2 =
                            new Rectangle(1, firstGradientHeight, e.Item.Width - 1,
                                          e.Item.Height - firstGradientHeight - 1);

                        Rectangle rect = new Rectangle(3, 1, e.Item.Width - 6, e.Item.Height - 2);

                        createPath(rect, menuRadius);

                        e.Graphics.FillPath(b, menuPath);
                        GraphicsState state = e.Graphics.Save();
                        e.Graphics.SetClip(r2, CombineMode.Intersect);
                        e.Graphics.FillPath(b2, menuPath);
                        e.Graphics.Restore(state);
                        b.Dispose();
                        b2.Dispose();
                    }
                }
            }
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            // Drop-down menus get two stacked bands split at firstGradientHeight. For a height of
            // 100 the split is 33 + 25 = 58, so the bands are 58 and 42 rows tall.
            if (e.ToolStrip is ToolStripDropDownMenu)
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                // Draw first gradient rectangle
                firstGradientHeight = e.AffectedBounds.Height / 3 + e.AffectedBounds.Height / 4;

                gradientBrush1 =
                    new LinearGradientBrush(new Point(0, 0), new Point(0, firstGradientHeight), firstGradientColor_1,
                                            firstGradientColor_2);

                // Like the menu item bands, the second brush starts one row above its rectangle.
                gradientBrush2 =
                    new LinearGradientBrush(new Point(0, firstGradientHeight - 1),
                                            new Point(0, e.AffectedBounds.Height), secondGradientColor_1,
                                            secondGradientColor_2);

                Rectangle firstGradientRec = new Rectangle(0, 0, e.AffectedBounds.Width, firstGradientHeight);
                Rectangle secondGradientRec = new Rectangle(0, firstGradientHeight, e.AffectedBounds.Width,
                                                            e.AffectedBounds.Height - firstGradientHeight);


                e.Graphics.FillRectangle(gradientBrush1, firstGradientRec);
                e.Graphics.FillRectangle(gradientBrush2, secondGradientRec);
                gradientBrush1.Dispose();
                gradientBrush2.Dispose();
            }
            else if (e.ToolStrip is StatusStrip)
            {
                // Same banding as the drop-down menu branch, but smoothing is not set here.
                firstGradientHeight = e.AffectedBounds.Height / 3 + e.AffectedBounds.Height / 4;

                gradientBrush1 =
                    new LinearGradientBrush(new Point(0, 0), new Point(0, firstGradientHeight), firstGradientColor_1,
                                            firstGradientColor_2);

                gradientBrush2 =
                    new LinearGradientBrush(new Point(0, firstGradientHeight - 1),
                                            new Point(0, e.AffectedBounds.Height), secondGradientColor_1,
                                            secondGradientColor_2);

                Rectangle firstGradientRec = new Rectangle(0, 0, e.AffectedBounds.Width, firstGradientHeight);
                Rectangle secondGradientRec = new Rectangle(0, firstGradientHeight, e.AffectedBounds.Width,
                                                            e.AffectedBounds.Height - firstGradientHeight);


                e.Graphics.FillRectangle(gradientBrush1, firstGradientRec);
                e.Graphics.FillRectangle(gradientBrush2, secondGradientRec);
                gradientBrush1.Dispose();
                gradientBrush2.Dispose();
            }
            else if (e.ToolStrip != null || e.ToolStrip is MenuStrip)
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                firstGradientHeight = e.AffectedBounds.Height / 3 + e.AffectedBounds.Height / 4;

                // One vertical gradient from white to light gray over the whole strip.
                gradientBrush2 =
                    new LinearGradientBrush(new Point(0, 0),
                                            new Point(0, e.AffectedBounds.Height), Color.FromArgb(255, 255, 255),
                                            Color.FromArgb(240, 240, 240));

                Rectangle r = new Rectangle(0, 0, e.AffectedBounds.Width, e.AffectedBounds.Height);


                e.Graphics.FillRectangle(gradientBrush2, r);
                gradientBrush2.Dispose();

                // Light lines go along the top and side edges, and a darker line on the last row
                // marks the bottom edge.
                Pen edgePen = new Pen(Color.FromArgb(240, 240, 240));
                Pen bottomPen = new Pen(Color.FromArgb(154, 154, 154));
                e.Graphics.DrawLine(edgePen, new Point(0, 0), new Point(e.AffectedBounds.Width, 0));
                e.Graphics.DrawLine(edgePen, new Point(0, 0), new Point(0, e.AffectedBounds.Width));
                e.Graphics.DrawLine(edgePen, new Point(e.AffectedBounds.Width - 1, 0), new Point(e.AffectedBounds.Width - 1, e.AffectedBounds.Width));
                e.Graphics.DrawLine(bottomPen, new Point(0, e.AffectedBounds.Height - 1), new Point(e.AffectedBounds.Width, e.AffectedBounds.Height - 1));
                edgePen.Dispose();
                bottomPen.Dispose();
            }
        }

 

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            // Both branches call the base renderer, so text is drawn the same way whether or not
            // the item is selected.
            if (!e.Item.Selected)
            {
                base.OnRenderItemText(e);
            }
            else
            {
                base.OnRenderItemText(e);
            }
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            // Horizontal separators run along the item's vertical middle, from x 30 to two pixels
            // short of the right edge. Vertical separators run along the horizontal middle, from y
            // 4 to five pixels above the bottom.
            Pen separatorLinePen = new Pen(Color.FromArgb(198, 198, 198));
            if (!e.Vertical)
            {
                e.Graphics.DrawLine(separatorLinePen, new Point(30, e.Item.Height / 2), new Point(e.Item.Width - 2, e.Item.Height / 2));
            }
            else
            {
                e.Graphics.DrawLine(separatorLinePen, new Point(e.Item.Width / 2, 4), new Point(e.Item.Width / 2, e.Item.Height - 5));        
            }
            separatorLinePen.Dispose();
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            // Drop-down menus get no border at all. Other strips use the base border, with
            // anti-aliasing turned on first.
            if (e.ToolStrip is ToolStripDropDownMenu)
            {
            }
            else
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                base.OnRenderToolStripBorder(e);
            }
        }

    }
}

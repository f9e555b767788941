/*
 * Draws a ruler strip for a DocumentRichTextBox parent, with tick marks every 20 pixels, a
 * triangle marker at the margin x and the margin value at the right edge. Clicking or dragging
 * moves the margin and passes it to the parent through SetMargin. UpdateMargin reads the parent's
 * RichTextBoxMargin back in. A margin of int.MaxValue makes the control paint a notice that word
 * wrap is not used instead of the ruler. While the mouse is over the control, a faded second
 * triangle follows the cursor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace CloudDocumentReader
{
    public class MarginControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Margin in pixels from the control's left edge. int.MaxValue selects the no-wrap painting
        /// branch.
        /// </summary>
        private int margin = 150;
        private int everyFiveIndex = 0;
        /// <summary>
        /// This is zero only on the first loop pass of drawPixelLines, so the tick at x=0 is always
        /// drawn as a major tick.
        /// </summary>
        private int firstIsBold = 0;
        /// <summary>
        /// Set on mouse down and cleared on mouse up or Leave. MouseMove moves the margin only
        /// while it is set.
        /// </summary>
        private bool isDraggingMargin = false;
        /// <summary>
        /// Set on MouseEnter and cleared on MouseLeave or Leave. Paint draws the cursor-following
        /// triangle only while it is set.
        /// </summary>
        private bool drawShadowArrow = false;

        public MarginControl()
        {
            InitializeComponent();
            // Together with OptimizedDoubleBuffer, this lets the Invalidate calls made on every
            // mouse move repaint through a buffer.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public int Margin
        {
            get
            {
                return margin;
            }
            set
            {
                // The value is stored locally first. The empty catch swallows the failure when
                // there is no DocumentRichTextBox parent, so the ruler keeps the value anyway.
                margin = value;
                try
                {
                    (this.Parent as DocumentRichTextBox).SetMargin(margin);
                }
                catch { }
            }
        }
        
        private void MarginControl_Paint(object sender, PaintEventArgs e)
        {
            if (margin != int.MaxValue)
            {
                // Downward triangle with its base from margin-5 to margin+5 at y=1 and its tip at
                // (margin, 12). For margin 150 the base spans 145 to 155.
                GraphicsPath gp = new GraphicsPath();
                gp.AddLine(new Point(margin - 5, 1), new Point(margin + 5, 1));
                gp.AddLine(new Point(margin + 5, 1), new Point(margin, 12));
                gp.AddLine(new Point(margin, 12), new Point(margin - 5, 1));
                
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                // The ticks are drawn before both triangles, so the triangles cover them.
                drawPixelLines(e.Graphics);

                Brush triangleBrush = new SolidBrush(Color.WhiteSmoke);
                Pen trianglePen = new Pen(Color.Black);

                // The shadow is drawn before the real marker, so the real marker stays on top
                // where the two overlap.
                if (drawShadowArrow)
                {
                    GraphicsPath gpShadow = new GraphicsPath();
                    gpShadow.AddLine(new Point(cursorLocation.X - 5, 1), new Point(cursorLocation.X + 5, 1));
                    gpShadow.AddLine(new Point(cursorLocation.X + 5, 1), new Point(cursorLocation.X, 12));
                    gpShadow.AddLine(new Point(cursorLocation.X, 12), new Point(cursorLocation.X - 5, 1));
                    e.Graphics.FillPath(new SolidBrush(Color.FromArgb(120, Color.WhiteSmoke)), gpShadow);
                    e.Graphics.DrawPath(new Pen(Color.FromArgb(120, Color.Black)), gpShadow);
                }

                e.Graphics.FillPath(triangleBrush, gp);
                e.Graphics.DrawPath(trianglePen, gp);
                e.Graphics.DrawLine(new Pen(Color.LightGray), new Point(0, this.Height - 1), new Point(this.Width, this.Height - 1));

                Pen marginPen = new Pen(Color.Red);
                marginPen.Width = 2;
                // This red line sits at a fixed x of 831, whatever the margin is.
                e.Graphics.DrawLine(marginPen, new Point(831, 2), new Point(831, this.Height - 2));
            }
            else
            {
                e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
                e.Graphics.FillRectangle(new SolidBrush(Color.White), this.Bounds);
                e.Graphics.DrawLine(new Pen(Color.FromArgb(30, Color.Black)), new Point(0, this.Height - 1), new Point(this.Width - 6, this.Height - 1));
                e.Graphics.DrawString("Word wrap is not used", this.Font, new SolidBrush(Color.FromArgb(30, Color.Black)), new PointF(2, this.Height / 2 - e.Graphics.MeasureString("Word wrap is not used", this.Font).Height / 2));
            }
        }
        public void UpdateMargin()
        {
            // Requires the parent to be a DocumentRichTextBox. Otherwise the cast yields null.
            this.margin = (this.Parent as DocumentRichTextBox).RichTextBoxMargin;
            this.Invalidate();
        }


        private void drawPixelLines(Graphics graphics)
        {
            everyFiveIndex = 0;
            firstIsBold = 0;

            Pen p = new Pen(Color.LightGray);
            p.Width = 2;

            // Width/20 truncates, so the default width of 1221 gives 61 ticks from x=0 to x=1200.
            for (int i = 0; i < this.Width / 20; i++)
            {
                // Trace: at i=0, firstIsBold is 0, so the tick is gray and everyFiveIndex resets
                // and then becomes 1. At i=1 to 4 the ticks are light. At i=5 the index reaches 5,
                // so the tick is gray again. Major ticks therefore fall every 100 px, start at y=1
                // and run taller than the light ticks, which start at y=5.
                if (everyFiveIndex == 5 || firstIsBold == 0)
                {
                    p.Color = Color.Gray;
                    graphics.DrawLine(p, new Point(i * 20, 1), new Point(i * 20, this.Height - 1));
                    everyFiveIndex = 0;
                }
                else
                {
                    p.Color = Color.LightGray;
                    graphics.DrawLine(p, new Point(i * 20, 5), new Point(i * 20, this.Height - 2));
                }
                graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
                // A white box 8 px wider than the margin text is repainted on every pass, so it
                // ends up above every tick and keeps the label readable.
                graphics.FillRectangle(new SolidBrush(Color.White), new RectangleF(this.Width - graphics.MeasureString(margin + "", this.Font).Width - 4, (this.Height / 2 - graphics.MeasureString(margin + "", this.Font).Height / 2) - 1, graphics.MeasureString(margin + "", this.Font).Width + 8, graphics.MeasureString(margin + "", this.Font).Height + 2));
                graphics.DrawString(margin + "", this.Font, new SolidBrush(Color.Gray), new PointF(this.Width - graphics.MeasureString(margin + "", this.Font).Width - 2, this.Height / 2 - graphics.MeasureString(margin + "", this.Font).Height / 2));
                everyFiveIndex += 1;
                firstIsBold += 1;
            }
        }

        //Dragging Margin
        private void MarginControl_MouseDown(object sender, MouseEventArgs e)
        {
            isDraggingMargin = true;
            // A click moves the margin to the click x at once, before any drag, and the ruler
            // shows it. The property tells the parent too, so the text rewraps on a plain click.
            Margin = e.Location.X;
            this.Invalidate();
        }

        private void MarginControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDraggingMargin)
            {
                // Writing the field directly and calling SetMargin on each move rewraps the text
                // continuously during a drag.
                margin = e.Location.X;
                this.Invalidate();
                (this.Parent as DocumentRichTextBox).SetMargin(margin);
            }
            // Stored on every move, dragging or not, to place the shadow triangle.
            cursorLocation = e.Location;
            this.Invalidate();
        }

        private void MarginControl_Leave(object sender, EventArgs e)
        {
            isDraggingMargin = false;
            drawShadowArrow = false;
            this.Invalidate();
        }

        private void MarginControl_MouseUp(object sender, MouseEventArgs e)
        {
            // The margin keeps the last value set by the drag.
            isDraggingMargin = false;
        }

        private Point cursorLocation;
        private void MarginControl_MouseEnter(object sender, EventArgs e)
        {
            drawShadowArrow = true;
        }

        private void MarginControl_MouseLeave(object sender, EventArgs e)
        {
            drawShadowArrow = false;
            this.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MarginControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "MarginControl";
            this.Size = new System.Drawing.Size(1221, 15);
            this.MouseLeave += new System.EventHandler(this.MarginControl_MouseLeave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MarginControl_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MarginControl_MouseMove);
            this.Leave += new System.EventHandler(this.MarginControl_Leave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MarginControl_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MarginControl_MouseUp);
            this.MouseEnter += new System.EventHandler(this.MarginControl_MouseEnter);
            this.ResumeLayout(false);

        }
    }
}

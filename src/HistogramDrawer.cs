//C#-file
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace CloudDocumentReader
{
    /// <summary>
    /// Draws a histogram as one vertical line per data value, scaled so the largest value reaches
    /// the top.
    /// </summary>
    public class HistogramDrawer : UserControl
    {
        private int[] histogramData;        //Data.
        private int maxValue = 0;           //Maximum value in data.
        private float x_increase;           //X axis is segmented. The width of each segment is calculated here.
        private float x_position = 0;       //X position of the next line.

        private System.Drawing.Bitmap histogram;    //Histogram.
        private Graphics histogramGraphics;         //Histogram graphics.
        

        public HistogramDrawer()
        {
            InitializeComponent();
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // The bitmap starts at the designer size; a resize rebuilds it through SizeChanged.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            //Initialize the image to be displayed.
            histogram = new Bitmap(Width, Height);
        }

        #region Properties

        public int[] HistogramData
        {
            get
            {
                return this.histogramData;
            }
            set
            {
                this.histogramData = value;
                // Invalidate is also called inside calculateNewHistogram; this one still repaints
                // when that call fails.
                calculateNewHistogram();
                this.Invalidate();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Calculates a new histogram with the current data.
        /// </summary>
        private void calculateNewHistogram()
        {
            // Errors are swallowed, so null or empty data, or a resize before data is set, leaves
            // the old bitmap in place.
            try
            {
                getMaxValue();
                calculateIncrease();
                drawHistogramToMemory();
                Invalidate();
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Calculates the increase of each segment.
        /// </summary>
        private void calculateIncrease()
        {
            // Float division, so the lines spread over the whole width: 323 pixels over 256
            // values gives about 1.26.
            x_increase = (float)Width / histogramData.Length;
        }

        /// <summary>
        /// Gets the maximum value in the histogram data.
        /// </summary>
        private void getMaxValue()
        {
            // Seeding from element 0 throws on an empty array.
            maxValue = histogramData[0];
            for (int i = 0; i < histogramData.Length; i++)
            {
                if (histogramData[i] > maxValue)
                {
                    maxValue = histogramData[i];
                }
            }
        }

        /// <summary>
        /// Draws the histogram to memory.
        /// </summary>
        private void drawHistogramToMemory()
        {
            // A fresh bitmap per redraw; the previous bitmap is released, and the graphics once
            // drawing is done.
            Bitmap previousHistogram = histogram;
            histogram = new Bitmap(Width, Height);
            previousHistogram.Dispose();
            histogramGraphics = Graphics.FromImage(histogram);
            histogramGraphics.SmoothingMode = SmoothingMode.AntiAlias;

            Pen linePen = new Pen(Color.Black);
            for (int i = 0; i < histogramData.Length; i++)
            {
                // Line height is Height / maxValue * value: with Height 204 and max 1000, a value
                // of 500 rises 102 pixels.
                histogramGraphics.DrawLine(linePen, x_position, Height, x_position, Height - (((float)Height / maxValue) * histogramData[i]));
                x_position += x_increase;
            }
            linePen.Dispose();
            histogramGraphics.Dispose();
            // Resetting x_position makes the next redraw start at the left edge again.
            x_position = 0;
        }

        #endregion

        #region Event handlers

        private void HistogramDrawer_Paint(object sender, PaintEventArgs e)
        {
            if (histogram != null)
            {
                // Drawing at the control size stretches a bitmap left from an earlier size.
                e.Graphics.DrawImage(histogram, 0, 0, Width, Height);
            }   
        }

        private void HistogramDrawer_SizeChanged(object sender, EventArgs e)
        {
            calculateNewHistogram();
        }

        #endregion

        #region Default

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // HistogramDrawer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "HistogramDrawer";
            this.Size = new System.Drawing.Size(323, 204);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.HistogramDrawer_Paint);
            this.SizeChanged += new System.EventHandler(this.HistogramDrawer_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}

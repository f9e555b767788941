using System.Windows.Forms;

namespace CloudDocumentReader
{
    /// <summary>
    /// Floating tool window that shows the histogram of the owning ImageViewer's picture.
    /// </summary>
    public class AriesImageHistogram : Form
    {
        private HistogramDrawer histogramDrawer1;

        private System.ComponentModel.IContainer components = null;

        public AriesImageHistogram()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The brightness counts that the drawer shows.
        /// </summary>
        public int[] Histogram
        {
            get { return histogramDrawer1.HistogramData; }
            set { histogramDrawer1.HistogramData = value; }
        }

        /// <summary>
        /// Asks the owning ImageViewer for the histogram of its current picture.
        /// </summary>
        public void UpdateHistogram()
        {
            (Owner as ImageViewer).Histogram();
        }

        #region Default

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
            this.histogramDrawer1 = new CloudDocumentReader.HistogramDrawer();
            this.SuspendLayout();
            // 
            // histogramDrawer1
            // 
            this.histogramDrawer1.BackColor = System.Drawing.Color.White;
            this.histogramDrawer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.histogramDrawer1.Location = new System.Drawing.Point(0, 0);
            this.histogramDrawer1.Name = "histogramDrawer1";
            this.histogramDrawer1.Size = new System.Drawing.Size(323, 204);
            this.histogramDrawer1.TabIndex = 0;
            // 
            // AriesImageHistogram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(323, 204);
            this.Controls.Add(this.histogramDrawer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AriesImageHistogram";
            this.Opacity = 0.85D;
            this.ShowInTaskbar = false;
            this.Text = "Histogram";
            this.ResumeLayout(false);

        }

        #endregion
    }
}

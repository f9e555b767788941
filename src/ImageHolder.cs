using System.Windows.Forms;

namespace CloudDocumentReader
{
    /// <summary>
    /// Double-buffered surface that CloudImageControl paints its image on and drags it across;
    /// the control's own handlers take its Paint and mouse events.
    /// </summary>
    public class ImageHolder : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public ImageHolder()
        {
            InitializeComponent();
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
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
            // ImageHolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "ImageHolder";
            this.Size = new System.Drawing.Size(875, 554);
            this.ResumeLayout(false);

        }
    }
}

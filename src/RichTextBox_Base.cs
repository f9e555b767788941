/*
 * A RichTextBox whose constructor turns on all painting in WM_PAINT, double buffering and support
 * for a transparent back colour. It owns a components container, which Dispose releases when
 * called with disposing true. InitializeComponent only creates that empty container.
 */
using System.Windows.Forms;
using System.Drawing.Design;

namespace CloudDocumentReader
{
    public class RichTextBox_Base : RichTextBox
    {
        private System.ComponentModel.IContainer components = null;

        public RichTextBox_Base()
            : base()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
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
            components = new System.ComponentModel.Container();
        }
    }
}

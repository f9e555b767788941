using System;
using System.Drawing;
using System.Windows.Forms;

namespace CloudDocumentReader
{
    /// <summary>
    /// Button of the tool panel: Image at the left inside Padding and LabelText beside it, drawn
    /// in NormalColor, HoverColor under the pointer and ClickColor while pressed.
    /// </summary>
    public class HoverImageLabel : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Image image;
        private string labelText = "";
        private Color normalColor = Color.DimGray;
        private Color hoverColor = Color.SteelBlue;
        private Color clickColor = Color.Silver;
        private bool isHovered = false;
        private bool isPressed = false;

        public HoverImageLabel()
        {
            InitializeComponent();
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        #region Properties

        public Image Image
        {
            get { return image; }
            set { image = value; Invalidate(); }
        }

        public string LabelText
        {
            get { return labelText; }
            set { labelText = value; Invalidate(); }
        }

        public Color NormalColor
        {
            get { return normalColor; }
            set { normalColor = value; Invalidate(); }
        }

        public Color HoverColor
        {
            get { return hoverColor; }
            set { hoverColor = value; Invalidate(); }
        }

        public Color ClickColor
        {
            get { return clickColor; }
            set { clickColor = value; Invalidate(); }
        }

        #endregion

        /// <summary>
        /// Raised when the label is clicked.
        /// </summary>
        public event EventHandler LabelClicked;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (this.LabelClicked != null)
                this.LabelClicked(this, e);
        }

        #region Event handlers

        private void HoverImageLabel_Paint(object sender, PaintEventArgs e)
        {
            Color color = isPressed ? clickColor : (isHovered ? hoverColor : normalColor);
            int textLeft = Padding.Left;
            if (image != null)
            {
                e.Graphics.DrawImage(image, Padding.Left, (Height - image.Height) / 2, image.Width, image.Height);
                textLeft += image.Width + 6;
            }
            TextRenderer.DrawText(e.Graphics, labelText, Font, new Rectangle(textLeft, 0, Width - textLeft, Height), color,
                                  TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }

        private void HoverImageLabel_MouseEnter(object sender, EventArgs e)
        {
            isHovered = true;
            Invalidate();
        }

        private void HoverImageLabel_MouseLeave(object sender, EventArgs e)
        {
            isHovered = false;
            isPressed = false;
            Invalidate();
        }

        private void HoverImageLabel_MouseDown(object sender, MouseEventArgs e)
        {
            isPressed = true;
            Invalidate();
        }

        private void HoverImageLabel_MouseUp(object sender, MouseEventArgs e)
        {
            isPressed = false;
            Invalidate();
        }

        #endregion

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
            // HoverImageLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "HoverImageLabel";
            this.Size = new System.Drawing.Size(174, 34);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.HoverImageLabel_Paint);
            this.MouseEnter += new System.EventHandler(this.HoverImageLabel_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.HoverImageLabel_MouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HoverImageLabel_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.HoverImageLabel_MouseUp);
            this.ResumeLayout(false);

        }
    }
}

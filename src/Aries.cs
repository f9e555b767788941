using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CloudDocumentReader
{
    /// <summary>
    /// The document window: one DocumentRichTextBox, with the margin ruler above its text, filling
    /// the form. Image editors opened from here hand their picture back through
    /// BitmapToAddFromAries and addImageFromAries.
    /// </summary>
    public class Aries : Form
    {
        private DocumentRichTextBox documentRichTextBox1;
        private Bitmap bitmapToAddFromAries;

        private System.ComponentModel.IContainer components = null;

        public Aries()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The picture that the next addImageFromAries call puts into the document.
        /// </summary>
        public Bitmap BitmapToAddFromAries
        {
            get { return bitmapToAddFromAries; }
            set { bitmapToAddFromAries = value; }
        }

        /// <summary>
        /// Puts BitmapToAddFromAries into the document at the caret, as an RTF picture.
        /// </summary>
        public void addImageFromAries()
        {
            byte[] png;
            using (MemoryStream stream = new MemoryStream())
            {
                bitmapToAddFromAries.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                png = stream.ToArray();
            }
            // The picture's goal size is in twips, 15 to a pixel at 96 dpi.
            StringBuilder rtf = new StringBuilder();
            rtf.Append(@"{\rtf1\ansi{\pict\pngblip");
            rtf.AppendFormat(@"\picw{0}\pich{1}\picwgoal{2}\pichgoal{3} ", bitmapToAddFromAries.Width, bitmapToAddFromAries.Height,
                             bitmapToAddFromAries.Width * 15, bitmapToAddFromAries.Height * 15);
            rtf.Append(BitConverter.ToString(png).Replace("-", ""));
            rtf.Append("}}");
            documentRichTextBox1.SelectedRtf = rtf.ToString();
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
            this.documentRichTextBox1 = new CloudDocumentReader.DocumentRichTextBox();
            this.SuspendLayout();
            // 
            // documentRichTextBox1
            // 
            this.documentRichTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentRichTextBox1.Location = new System.Drawing.Point(0, 0);
            this.documentRichTextBox1.Name = "documentRichTextBox1";
            this.documentRichTextBox1.Size = new System.Drawing.Size(900, 600);
            this.documentRichTextBox1.TabIndex = 0;
            // 
            // Aries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.documentRichTextBox1);
            this.Name = "Aries";
            this.Text = "Aries";
            this.ResumeLayout(false);

        }

        #endregion
    }
}

using System;
using System.Windows.Forms;

namespace CloudDocumentReader
{
    /// <summary>
    /// Modal dialog shown after the save dialog: the user picks the format to save in, and
    /// SelectedFileType is one of the names that CloudImageControl.SaveImage takes.
    /// </summary>
    public class ImageFileType : Form
    {
        private ListBox listBox1;
        private Button button1;
        private string selectedFileType;

        private System.ComponentModel.IContainer components = null;

        public ImageFileType()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The picked format, or null when the dialog was closed without OK. It is kept in a field,
        /// so it can still be read after Dispose.
        /// </summary>
        public string SelectedFileType
        {
            get { return selectedFileType; }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            selectedFileType = listBox1.SelectedItem as string;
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
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.Items.AddRange(new object[] {
            "Bmp", "Tga", "Cut", "Dds", "Exr", "G3", "Gif", "Hdr", "Ico", "Iff",
            "J2k", "Jng", "Jp2", "Jpg", "Koa", "Lbm", "Mng", "Pbm", "Pcd", "Pcx",
            "Png", "Ppm", "Pgm", "Psd", "Ras", "Sgi", "Tif", "Wbmp", "Xbm", "Xpm"});
            this.listBox1.Location = new System.Drawing.Point(12, 12);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(160, 264);
            this.listBox1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(97, 285);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "OK";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ImageFileType
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(184, 320);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageFileType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Image format";
            this.ResumeLayout(false);

        }

        #endregion
    }
}

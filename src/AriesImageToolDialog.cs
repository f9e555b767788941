/*
 * A small fixed tool window, 85 percent opaque, whose nine hover labels each forward a click to
 * one editing or file command on the owning ImageViewer. ImageViewer's constructor creates it and
 * shows it with itself as owner. Each handler casts Owner with as, so it relies on that owner
 * being an ImageViewer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CloudDocumentReader
{
    public class AriesImageToolDialog : Form
    {

        /// <summary>
        /// The number in each field name doesn't follow screen order: hoverImageLabel4 is "Resize
        /// image" and sits third from the top, and each handler below pairs with the field of the
        /// same number.
        /// </summary>
        private CloudDocumentReader.HoverImageLabel hoverImageLabel5;
        private CloudDocumentReader.HoverImageLabel hoverImageLabel4;
        private CloudDocumentReader.HoverImageLabel hoverImageLabel3;
        private CloudDocumentReader.HoverImageLabel hoverImageLabel2;
        private CloudDocumentReader.HoverImageLabel hoverImageLabel1;
        private CloudDocumentReader.HoverImageLabel hoverImageLabel8;
        private CloudDocumentReader.HoverImageLabel hoverImageLabel7;
        private CloudDocumentReader.HoverImageLabel hoverImageLabel6;
        private CloudDocumentReader.HoverImageLabel hoverImageLabel9;
        /// <summary>
        /// Contains all tools for an Aries image.
        /// </summary>
        public AriesImageToolDialog()
        {
            InitializeComponent();
        }

        private void hoverImageLabel4_LabelClicked(object sender, EventArgs e)
        {
            (Owner as ImageViewer).ResizeImage();
        }

        private void hoverImageLabel3_LabelClicked(object sender, EventArgs e)
        {
            (Owner as ImageViewer).Desaturate();
        }

        private void hoverImageLabel2_LabelClicked(object sender, EventArgs e)
        {
            (Owner as ImageViewer).RotateCW();
        }

        private void hoverImageLabel1_LabelClicked(object sender, EventArgs e)
        {
            (Owner as ImageViewer).RotateCCW();
        }

        private void hoverImageLabel5_LabelClicked(object sender, EventArgs e)
        {
            (Owner as ImageViewer).InvertColors();
        }

        private void hoverImageLabel8_LabelClicked(object sender, EventArgs e)
        {
            (Owner as ImageViewer).CloseEditor();
        }

        private void hoverImageLabel9_LabelClicked(object sender, EventArgs e)
        {
            (Owner as ImageViewer).OpenImage();
        }

        private void hoverImageLabel7_LabelClicked(object sender, EventArgs e)
        {
            (Owner as ImageViewer).OpenInAries();
        }

        private void hoverImageLabel6_LabelClicked(object sender, EventArgs e)
        {
            (Owner as ImageViewer).SaveImage();
        }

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

        /// <summary>
        /// Docking works through the controls in reverse of the Controls.Add order, so
        /// hoverImageLabel1, added last, takes the top at y 0. The nine 34-pixel labels fill 306 of
        /// the 439-pixel client height, which leaves a 133-pixel gap between the top group (ending
        /// at 170) and the bottom group (starting at 303).
        /// </summary>
        private void InitializeComponent()
        {
            this.hoverImageLabel9 = new CloudDocumentReader.HoverImageLabel();
            this.hoverImageLabel8 = new CloudDocumentReader.HoverImageLabel();
            this.hoverImageLabel7 = new CloudDocumentReader.HoverImageLabel();
            this.hoverImageLabel6 = new CloudDocumentReader.HoverImageLabel();
            this.hoverImageLabel5 = new CloudDocumentReader.HoverImageLabel();
            this.hoverImageLabel4 = new CloudDocumentReader.HoverImageLabel();
            this.hoverImageLabel3 = new CloudDocumentReader.HoverImageLabel();
            this.hoverImageLabel2 = new CloudDocumentReader.HoverImageLabel();
            this.hoverImageLabel1 = new CloudDocumentReader.HoverImageLabel();
            this.SuspendLayout();
            // 
            // hoverImageLabel9
            // 
            this.hoverImageLabel9.ClickColor = System.Drawing.Color.Silver;
            this.hoverImageLabel9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hoverImageLabel9.ForeColor = System.Drawing.Color.DimGray;
            this.hoverImageLabel9.HoverColor = System.Drawing.Color.SteelBlue;
            this.hoverImageLabel9.Image = global::CloudDocumentReader.Properties.Resources.folder_open;
            this.hoverImageLabel9.LabelText = "Open image";
            this.hoverImageLabel9.Location = new System.Drawing.Point(0, 303);
            this.hoverImageLabel9.Name = "hoverImageLabel9";
            this.hoverImageLabel9.NormalColor = System.Drawing.Color.DimGray;
            this.hoverImageLabel9.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.hoverImageLabel9.Size = new System.Drawing.Size(174, 34);
            this.hoverImageLabel9.TabIndex = 29;
            this.hoverImageLabel9.LabelClicked += new System.EventHandler(this.hoverImageLabel9_LabelClicked);
            // 
            // hoverImageLabel8
            // 
            this.hoverImageLabel8.ClickColor = System.Drawing.Color.Silver;
            this.hoverImageLabel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hoverImageLabel8.ForeColor = System.Drawing.Color.DimGray;
            this.hoverImageLabel8.HoverColor = System.Drawing.Color.SteelBlue;
            this.hoverImageLabel8.Image = global::CloudDocumentReader.Properties.Resources.button_cancel;
            this.hoverImageLabel8.LabelText = "Close editor";
            this.hoverImageLabel8.Location = new System.Drawing.Point(0, 337);
            this.hoverImageLabel8.Name = "hoverImageLabel8";
            this.hoverImageLabel8.NormalColor = System.Drawing.Color.DimGray;
            this.hoverImageLabel8.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.hoverImageLabel8.Size = new System.Drawing.Size(174, 34);
            this.hoverImageLabel8.TabIndex = 28;
            this.hoverImageLabel8.LabelClicked += new System.EventHandler(this.hoverImageLabel8_LabelClicked);
            // 
            // hoverImageLabel7
            // 
            this.hoverImageLabel7.ClickColor = System.Drawing.Color.Silver;
            this.hoverImageLabel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hoverImageLabel7.ForeColor = System.Drawing.Color.DimGray;
            this.hoverImageLabel7.HoverColor = System.Drawing.Color.SteelBlue;
            this.hoverImageLabel7.Image = global::CloudDocumentReader.Properties.Resources.build1;
            this.hoverImageLabel7.LabelText = "Open in Aries";
            this.hoverImageLabel7.Location = new System.Drawing.Point(0, 371);
            this.hoverImageLabel7.Name = "hoverImageLabel7";
            this.hoverImageLabel7.NormalColor = System.Drawing.Color.DimGray;
            this.hoverImageLabel7.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.hoverImageLabel7.Size = new System.Drawing.Size(174, 34);
            this.hoverImageLabel7.TabIndex = 27;
            this.hoverImageLabel7.LabelClicked += new System.EventHandler(this.hoverImageLabel7_LabelClicked);
            // 
            // hoverImageLabel6
            // 
            this.hoverImageLabel6.ClickColor = System.Drawing.Color.Silver;
            this.hoverImageLabel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hoverImageLabel6.ForeColor = System.Drawing.Color.DimGray;
            this.hoverImageLabel6.HoverColor = System.Drawing.Color.SteelBlue;
            this.hoverImageLabel6.Image = global::CloudDocumentReader.Properties.Resources.filesave2;
            this.hoverImageLabel6.LabelText = "Save image";
            this.hoverImageLabel6.Location = new System.Drawing.Point(0, 405);
            this.hoverImageLabel6.Name = "hoverImageLabel6";
            this.hoverImageLabel6.NormalColor = System.Drawing.Color.DimGray;
            this.hoverImageLabel6.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.hoverImageLabel6.Size = new System.Drawing.Size(174, 34);
            this.hoverImageLabel6.TabIndex = 26;
            this.hoverImageLabel6.LabelClicked += new System.EventHandler(this.hoverImageLabel6_LabelClicked);
            // 
            // hoverImageLabel5
            // 
            this.hoverImageLabel5.ClickColor = System.Drawing.Color.Silver;
            this.hoverImageLabel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.hoverImageLabel5.ForeColor = System.Drawing.Color.DimGray;
            this.hoverImageLabel5.HoverColor = System.Drawing.Color.SteelBlue;
            this.hoverImageLabel5.Image = global::CloudDocumentReader.Properties.Resources.kwikdisk;
            this.hoverImageLabel5.LabelText = "Invert colours";
            this.hoverImageLabel5.Location = new System.Drawing.Point(0, 136);
            this.hoverImageLabel5.Name = "hoverImageLabel5";
            this.hoverImageLabel5.NormalColor = System.Drawing.Color.DimGray;
            this.hoverImageLabel5.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.hoverImageLabel5.Size = new System.Drawing.Size(174, 34);
            this.hoverImageLabel5.TabIndex = 25;
            this.hoverImageLabel5.LabelClicked += new System.EventHandler(this.hoverImageLabel5_LabelClicked);
            // 
            // hoverImageLabel4
            // 
            this.hoverImageLabel4.ClickColor = System.Drawing.Color.Silver;
            this.hoverImageLabel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.hoverImageLabel4.ForeColor = System.Drawing.Color.DimGray;
            this.hoverImageLabel4.HoverColor = System.Drawing.Color.SteelBlue;
            this.hoverImageLabel4.Image = global::CloudDocumentReader.Properties.Resources.kview;
            this.hoverImageLabel4.LabelText = "Resize image";
            this.hoverImageLabel4.Location = new System.Drawing.Point(0, 102);
            this.hoverImageLabel4.Name = "hoverImageLabel4";
            this.hoverImageLabel4.NormalColor = System.Drawing.Color.DimGray;
            this.hoverImageLabel4.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.hoverImageLabel4.Size = new System.Drawing.Size(174, 34);
            this.hoverImageLabel4.TabIndex = 24;
            this.hoverImageLabel4.LabelClicked += new System.EventHandler(this.hoverImageLabel4_LabelClicked);
            // 
            // hoverImageLabel3
            // 
            this.hoverImageLabel3.ClickColor = System.Drawing.Color.Silver;
            this.hoverImageLabel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.hoverImageLabel3.ForeColor = System.Drawing.Color.DimGray;
            this.hoverImageLabel3.HoverColor = System.Drawing.Color.SteelBlue;
            this.hoverImageLabel3.Image = global::CloudDocumentReader.Properties.Resources.desaturate;
            this.hoverImageLabel3.LabelText = "Desaturate";
            this.hoverImageLabel3.Location = new System.Drawing.Point(0, 68);
            this.hoverImageLabel3.Name = "hoverImageLabel3";
            this.hoverImageLabel3.NormalColor = System.Drawing.Color.DimGray;
            this.hoverImageLabel3.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.hoverImageLabel3.Size = new System.Drawing.Size(174, 34);
            this.hoverImageLabel3.TabIndex = 23;
            this.hoverImageLabel3.LabelClicked += new System.EventHandler(this.hoverImageLabel3_LabelClicked);
            // 
            // hoverImageLabel2
            // 
            this.hoverImageLabel2.ClickColor = System.Drawing.Color.Silver;
            this.hoverImageLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.hoverImageLabel2.ForeColor = System.Drawing.Color.DimGray;
            this.hoverImageLabel2.HoverColor = System.Drawing.Color.SteelBlue;
            this.hoverImageLabel2.Image = global::CloudDocumentReader.Properties.Resources.rotate_cw1;
            this.hoverImageLabel2.LabelText = "Rotate CW";
            this.hoverImageLabel2.Location = new System.Drawing.Point(0, 34);
            this.hoverImageLabel2.Name = "hoverImageLabel2";
            this.hoverImageLabel2.NormalColor = System.Drawing.Color.DimGray;
            this.hoverImageLabel2.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.hoverImageLabel2.Size = new System.Drawing.Size(174, 34);
            this.hoverImageLabel2.TabIndex = 22;
            this.hoverImageLabel2.LabelClicked += new System.EventHandler(this.hoverImageLabel2_LabelClicked);
            // 
            // hoverImageLabel1
            // 
            this.hoverImageLabel1.ClickColor = System.Drawing.Color.Silver;
            this.hoverImageLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.hoverImageLabel1.ForeColor = System.Drawing.Color.DimGray;
            this.hoverImageLabel1.HoverColor = System.Drawing.Color.SteelBlue;
            this.hoverImageLabel1.Image = global::CloudDocumentReader.Properties.Resources.rotate1;
            this.hoverImageLabel1.LabelText = "Rotate CCW";
            this.hoverImageLabel1.Location = new System.Drawing.Point(0, 0);
            this.hoverImageLabel1.Name = "hoverImageLabel1";
            this.hoverImageLabel1.NormalColor = System.Drawing.Color.DimGray;
            this.hoverImageLabel1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.hoverImageLabel1.Size = new System.Drawing.Size(174, 34);
            this.hoverImageLabel1.TabIndex = 21;
            this.hoverImageLabel1.LabelClicked += new System.EventHandler(this.hoverImageLabel1_LabelClicked);
            // 
            // AriesImageToolDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(174, 439);
            this.Controls.Add(this.hoverImageLabel9);
            this.Controls.Add(this.hoverImageLabel8);
            this.Controls.Add(this.hoverImageLabel7);
            this.Controls.Add(this.hoverImageLabel6);
            this.Controls.Add(this.hoverImageLabel5);
            this.Controls.Add(this.hoverImageLabel4);
            this.Controls.Add(this.hoverImageLabel3);
            this.Controls.Add(this.hoverImageLabel2);
            this.Controls.Add(this.hoverImageLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AriesImageToolDialog";
            this.Opacity = 0.85D;
            this.Text = "Tools";
            this.ResumeLayout(false);

        }

        #endregion
    }
}

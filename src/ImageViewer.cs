/*
 * A maximized form that hosts a CloudImageControl and links it to three tool windows it owns:
 * brightness and contrast, tools, and histogram. The tool windows call its public methods, and
 * those methods pass the call on to the image control. When the control raises ImageChanged, the
 * histogram window is refreshed. When the control opens the image in Aries, the current image is
 * handed to this form's own owner, which must be an Aries form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FreeImageAPI;

namespace CloudDocumentReader
{
    public class ImageViewer : Form
    {
        private AriesImageHistogram ariesImageHistogram;
        private Bitmap editedBitmap;
        private string filepath;
        private Bitmap image;
        private CloudImageControl cloudImageControl1;

        bool openInEditor = false;

        private System.ComponentModel.IContainer components = null;

        public ImageViewer(FreeImageBitmap imageBitmap, string filepath)
        {
            BrightnessAndContrastDialog bc = new BrightnessAndContrastDialog();
            bc.Show(this);
            // Location is set after Show and anchors the dialog to the bottom-right of the working
            // area: a 1920x1040 area and a 300x200 dialog give (1620, 840).
            bc.Location = new Point(Screen.PrimaryScreen.WorkingArea.Width - bc.Width, Screen.PrimaryScreen.WorkingArea.Height - bc.Height);

            AriesImageToolDialog ait = new AriesImageToolDialog();
            ait.Show(this);
            // Anchored to the bottom-left corner.
            ait.Location = new Point(0, Screen.PrimaryScreen.WorkingArea.Height - ait.Height);

            ariesImageHistogram = new AriesImageHistogram();
            ariesImageHistogram.Show(this);
            // Centred along the bottom: a 1920-wide area and a 400-wide window give x = 960 - 200
            // = 760.
            ariesImageHistogram.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width / 2) - (ariesImageHistogram.Width / 2), Screen.PrimaryScreen.WorkingArea.Height - ariesImageHistogram.Height);

            this.filepath = filepath;
            // If the conversion throws, image stays null and Load keeps the placeholder image that
            // InitializeComponent loads from resources.
            try
            {
                image = (Bitmap)imageBitmap;
            }
            catch
            {
            }
            // Runs after the owned windows exist, and it sets the placeholder image and "No file
            // available" path that Load then overwrites.
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Stored as a Bitmap and converted on each get and set.
        /// </summary>
        public FreeImageBitmap EditedBitmap
        {
            get
            {
                return (FreeImageBitmap)editedBitmap;
            }
            set
            {
                this.editedBitmap = (Bitmap)value;
            }
        }

        public bool OpenInEditor
        {
            get
            {
                return openInEditor;
            }
            set
            {
                this.openInEditor = value;
            }
        }

        #endregion

        private void ImageViewer_Load(object sender, EventArgs e)
        {
            // The handler is subscribed before Image is assigned, so an ImageChanged raised by
            // that assignment already reaches the histogram.
            cloudImageControl1.ImageChanged += new EventHandler(cloudImageControl1_ImageChanged);
            if (image != null)
            {
                cloudImageControl1.Image = (FreeImageBitmap)image;
            }
            cloudImageControl1.Filepath = filepath;
        }

        private void cloudImageControl1_ImageChanged(object sender, EventArgs e)
        {
            ariesImageHistogram.UpdateHistogram();
        }

        public void SetBrightnessAndContrast(double percentageBrightness, double percentageContrast)
        {
            cloudImageControl1.SetBrightnessAndContrast(percentageBrightness, percentageContrast);
        }

        /// <summary>
        /// The current image is converted to a Bitmap and set on the Aries owner before
        /// addImageFromAries is called.
        /// </summary>
        private void cloudImageControl1_ImageOpenedInAries(object sender, EventArgs e)
        {
            (Owner as Aries).BitmapToAddFromAries = (Bitmap)cloudImageControl1.Image;
            (Owner as Aries).addImageFromAries();
        }

        /// <summary>
        /// This method and the ones after it are one-line pass-throughs used by
        /// AriesImageToolDialog's click handlers.
        /// </summary>
        public void ResizeImage()
        {
            cloudImageControl1.ResizeImage();
        }

        public void InvertColors()
        {
            cloudImageControl1.InvertColors();
        }

        public void Desaturate()
        {
            cloudImageControl1.Desaturate();
        }

        public void RotateCCW()
        {
            cloudImageControl1.RotateCCW();
        }

        public void RotateCW()
        {
            cloudImageControl1.RotateCW();
        }

        public void CloseEditor()
        {
            // Calls Close on the image control, not on this form.
            cloudImageControl1.Close();
        }

        public void OpenInAries()
        {
            cloudImageControl1.OpenInAries();
        }

        public void SaveImage()
        {
            cloudImageControl1.SaveImage();
        }

        public void OpenImage()
        {
            cloudImageControl1.OpenImage();
        }

        public void Histogram()
        {
            // Pushes histogram data into the window directly, whereas ImageChanged goes through
            // UpdateHistogram.
            ariesImageHistogram.Histogram = cloudImageControl1.GetHistogram();
        }

        public Bitmap GetRedChannel()
        {
            return cloudImageControl1.GetRedChannel();
        }

        public Bitmap GetGreenChannel()
        {
            return cloudImageControl1.GetGreenChannel();
        }

        public Bitmap GetBlueChannel()
        {
            return cloudImageControl1.GetBlueChannel();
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

        /// <summary>
        /// ImageOpenedInAries is wired here, while ImageChanged is wired in Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageViewer));
            this.cloudImageControl1 = new CloudDocumentReader.CloudImageControl();
            this.SuspendLayout();
            // 
            // cloudImageControl1
            // 
            this.cloudImageControl1.BackColor = System.Drawing.Color.White;
            this.cloudImageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cloudImageControl1.Filepath = "No file available";
            this.cloudImageControl1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cloudImageControl1.Image = ((FreeImageAPI.FreeImageBitmap)((System.Drawing.Bitmap)(resources.GetObject("cloudImageControl1.Image"))));
            this.cloudImageControl1.Location = new System.Drawing.Point(0, 0);
            this.cloudImageControl1.Name = "cloudImageControl1";
            this.cloudImageControl1.Size = new System.Drawing.Size(854, 553);
            this.cloudImageControl1.TabIndex = 0;
            this.cloudImageControl1.ImageOpenedInAries += new System.EventHandler(this.cloudImageControl1_ImageOpenedInAries);
            // 
            // ImageViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(854, 553);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Controls.Add(this.cloudImageControl1);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ImageViewer";
            this.Text = "Aries Image";
            this.Load += new System.EventHandler(this.ImageViewer_Load);
            this.ResumeLayout(false);

        }

        #endregion

    }
}

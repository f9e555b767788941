/*
 * Displays one FreeImage bitmap on a white surface that the user can drag, and opens, saves,
 * rotates, resizes, inverts, desaturates, brightens, contrasts and splits that picture into
 * channels. The picture lives in the image field and is converted to a System.Drawing Bitmap for
 * each ImageEffects call and each paint. originalImage is the baseline that brightness and
 * contrast are recomputed from; opening, setting, rotating, resizing, inverting and desaturating
 * replace it. Paint and mouse events from both the control and the docked imageHolder1 share the
 * same handlers, so dragging moves imageLocation and repaints. Edits other than the channel
 * getters raise ImageChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using FreeImageAPI;

namespace CloudDocumentReader
{
    public partial class CloudImageControl : UserControl
    {
        /// <summary>
        /// Top-left corner, in control pixels, where the picture is drawn. Centring sets it and
        /// dragging shifts it, and it goes negative when the picture is larger than the control or
        /// is dragged past the left or top edge.
        /// </summary>
        private Point imageLocation;
        /// <summary>
        /// Mouse position at the previous drag step. Each move measures only the distance from
        /// here, then stores the new position.
        /// </summary>
        private Point mouseClickLocation;
        private Point currentMouseLocation;

        /// <summary>
        /// Text painted as the lowest info line until a file is opened or saved. After that it
        /// holds the opened path, or the saved path with its appended extension.
        /// </summary>
        private String filepath = "No file available";

        /// <summary>
        /// Starts as a blank bitmap the size of the control, so painting, centring, brightness and
        /// contrast work before any file is opened.
        /// </summary>
        private FreeImageBitmap image;
        /// <summary>
        /// Set when any mouse button goes down and cleared when it comes up. Mouse movement moves
        /// the picture only while this is true.
        /// </summary>
        private bool isDraggingImage = false;
        private bool openInEditor = false;

        /// <summary>
        /// Baseline that SetBrightnessAndContrast always starts from, so brightness and contrast
        /// never build on earlier adjustments. Edits that should survive later adjustments
        /// overwrite it with their result.
        /// </summary>
        private System.Drawing.Bitmap originalImage;

        public CloudImageControl()
        {
            InitializeComponent();
            
            // User painting, double buffering and painting only in WM_PAINT let the handlers draw
            // the whole picture and the text in one buffered pass, which avoids flicker while
            // dragging repaints. ResizeRedraw repaints the full area on every size change.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);

            // InitializeComponent has already set the size to 875 by 554, so the blank bitmap
            // matches the control and centring places it at (0, 0).
            image = new FreeImageBitmap(Width, Height);
            originalImage = (Bitmap)image;
            calculateCenterPoint();
            Invalidate();
        }

        /// <summary>
        /// The getter hands out the live object. Changes made to it directly do not reset
        /// originalImage or raise ImageChanged.
        /// </summary>
        public FreeImageBitmap Image
        {
            get { return image; }
            // Setting the image also resets originalImage and recentres it, so a new picture
            // starts with no brightness or contrast history, and raises ImageChanged, so the
            // histogram follows the new picture.
            set 
            {
                this.image = value;
                originalImage = (Bitmap)image;
                calculateCenterPoint();
                Invalidate(); 
                RaiseImageChanged();
            }
        }

        /// <summary>
        /// Setting the path repaints so the info text shows it at once. Code inside the class
        /// writes filepath directly and invalidates imageHolder1 itself.
        /// </summary>
        public string Filepath
        {
            get { return filepath; }
            set { filepath = value; Invalidate(); }
        }

        /// <summary>
        /// Centres with integer halves. For an 875 by 554 control and a 400 by 300 picture, X = 437
        /// - 200 = 237 and Y = 277 - 150 = 127. Any exception, such as a null image, is swallowed
        /// and leaves imageLocation as it was.
        /// </summary>
        private void calculateCenterPoint()
        {
            try
            {
                imageLocation = new Point(Width / 2 - image.Width / 2, Height / 2 - image.Height / 2);
            }
            catch { }
        }

        /// <summary>
        /// Receives moves from both this control and imageHolder1. Because imageHolder1 fills the
        /// control from (0, 0), e.Location means the same point from either sender.
        /// </summary>
        private void CloudImageControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDraggingImage)
            {
                currentMouseLocation = e.Location;

                // A move from (100, 50) to (110, 45) gives differences of -10 and 5, so
                // subtracting them shifts the picture 10 right and 5 up, following the mouse.
                int xDifference = mouseClickLocation.X - currentMouseLocation.X;
                int yDifference = mouseClickLocation.Y - currentMouseLocation.Y;

                imageLocation.X -= xDifference;
                imageLocation.Y -= yDifference;

                // Storing the new position as the reference means the next event applies only its
                // own step, so no distance is counted twice.
                mouseClickLocation = currentMouseLocation;
                // Only imageHolder1 needs repainting because it covers the whole control.
                imageHolder1.Invalidate();
            }
        }

        private void CloudImageControl_MouseUp(object sender, MouseEventArgs e)
        {
            isDraggingImage = false;
        }

        /// <summary>
        /// Any mouse button starts a drag, since the button is not checked.
        /// </summary>
        private void CloudImageControl_MouseDown(object sender, MouseEventArgs e)
        {
            isDraggingImage = true;
            mouseClickLocation = e.Location;
        }

        /// <summary>
        /// Serves the Paint event of both the control and imageHolder1. Each draws the picture at
        /// imageLocation and then the info text on its own Graphics.
        /// </summary>
        private void CloudImageControl_Paint(object sender, PaintEventArgs e)
        {
            if (image != null)
            {
                // The width and height are passed explicitly, so the bitmap is drawn at pixel size
                // and ignores its DPI setting. The converted copy is released once drawn.
                using (Bitmap bitmap = (Bitmap)image)
                {
                    e.Graphics.DrawImage(bitmap, imageLocation.X, imageLocation.Y, image.Width, image.Height);
                }
                // Runs only inside the null check because the info text reads image.Width and
                // image.Height.
                drawImageInfo(e.Graphics);
            }
        }

        /// <summary>
        /// Draws three horizontally centred lines near the bottom: size at four line heights above
        /// the bottom edge, location at three and filepath at two. With an 875 wide control and 120
        /// pixel wide text, X = 437 - 60 = 377. With 13 pixel lines the size line sits at 554 - 52
        /// = 502.
        /// </summary>
        private void drawImageInfo(Graphics graphics)
        {
            // ClearType grid fitting is applied to this Graphics before any text is drawn. Font
            // and colour come from the control's Font and ForeColor.
            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            Font font = this.Font;
            // A new brush is made on every paint and released at the end.
            Brush brush = new SolidBrush(this.ForeColor);

            String imageSize = "Size: " + image.Width + "px * " + image.Height + "px";
            graphics.DrawString(imageSize,
                                font,
                                brush,
                                new PointF(Width / 2 - graphics.MeasureString(imageSize, font).Width / 2,
                                            Height - graphics.MeasureString(imageSize, font).Height * 4));

            String imageLocationString = "Location: " + imageLocation.X + ", " + imageLocation.Y;
            graphics.DrawString(imageLocationString,
                                font,
                                brush,
                                new PointF(Width / 2 - graphics.MeasureString(imageLocationString, font).Width / 2,
                                            Height - graphics.MeasureString(imageLocationString, font).Height * 3));

            // The filepath line uses two line heights, so it sits lowest, below location and size.
            graphics.DrawString(filepath,
                                font,
                                brush,
                                new PointF(Width / 2 - graphics.MeasureString(filepath, font).Width / 2,
                                            Height - graphics.MeasureString(filepath, font).Height * 2));
            brush.Dispose();
        }


        /// <summary>
        /// Shows a dialog that allows the user to choose where the image should be saved, and in what format.
        /// </summary>
        public void SaveImage()
        {
            // The filter only narrows what the dialog lists. The chosen filter index is never
            // read, and the format comes from the second dialog instead.
            SaveFileDialog imageSaver = new SaveFileDialog();
            imageSaver.Filter = @"Windows or OS/2 Bitmap Files (*.bmp)|*.Bmp" +
                                @"|Truevision Targa files (*.tga)|*.Tga" +
                                @"|Dr.Halo (*.cut)|*.Cut" +
                                @"|Direct Draw Surface (*.dds)|*.Dds" +
                                @"|Open EXR Format (*.exr)|*.Exr" +
                                @"|Raw Fax Format CCITT G3 (*.g3)|*.G3" +
                                @"|Graphics Interchange Format (*.gif)|*.Gif" +
                                @"|High Dynamic Range (*.hdr)|*.Hdr" +
                                @"|Windows Icon (*.ico)|*.Ico" +
                                @"|Amiga IFF format (*.iff)|*.Iff" +
                                @"|JPEG-2000 Format (*.j2k)|*.J2k" +
                                @"|JPEG Network Graphics (*.jng)|*.Jng" +
                                @"|JPEG-2000 Format (*.jp2)|*.Jp2" +
                                @"|Independent JPEG Group (*.jpg)|*.Jpg" +
                                @"|Commodore 64 Koala format (*.koa)|*.Koa" +
                                @"|Amiga IFF format (*.lbm)|*.Lbm" +
                                @"|Multiple Network Graphics (*.mng)|*.Mng" +
                                @"|Portable Bitmap (*.pbm)|*.Pbm" +
                                @"|Kodak PhotoCD (*.pcd)|*.Pcd" +
                                @"|ZSoft Paintbrush PCX Bitmap format (*.pcx)|*.Pcx" +
                                @"|Portable Network Graphics (*.png)|*.Png" +
                                @"|Portable Pixelmap (*.ppm)|*.Ppm" +
                                @"|Portable Graymap (*.pgm)|*.Pgm" +
                                @"|Adobe Photoshop (*.psd)|*.Psd" +
                                @"|Sun Rasterfile (*.ras)|*.Ras" +
                                @"|Silicon Graphics SGI image format (*.sgi)|*.Sgi" +
                                @"|Tagged Image File Format (*.tiff)|*.Tiff" +
                                @"|Wireless Bitmap (*.wbm)|*.Wbmp" +
                                @"|X11 Bitmap Format (*.xbm)|*.Xbm" +
                                @"|X11 Pixmap Format (*.xpm)|*.Xpm";
            // A cancelled dialog saves nothing and asks for no format.
            DialogResult result = imageSaver.ShowDialog();
            imageSaver.Dispose();
            if (result != DialogResult.OK)
            {
                return;
            }
            string fileName = imageSaver.FileName;
            // Okay, since we can't get the type from the file dialog we need to show a new one:

            ImageFileType imageType = new ImageFileType();
            imageType.ShowDialog();
            imageType.Dispose();
            // Each case appends its own extension to the chosen name and saves in the matching
            // FreeImage format. For example, "Png" with the name photo writes photo.png and sets
            // filepath to that. A value matching no case saves nothing and leaves filepath
            // unchanged.
            switch (imageType.SelectedFileType)
            {
                case "Bmp":
                    image.Save(fileName + ".bmp", FREE_IMAGE_FORMAT.FIF_BMP);
                    filepath = fileName + ".bmp";
                    break;
                case "Tga":
                    image.Save(fileName + ".tga", FREE_IMAGE_FORMAT.FIF_TARGA);
                    filepath = fileName + ".tga";
                    break;
                case "Cut":
                    image.Save(fileName + ".cut", FREE_IMAGE_FORMAT.FIF_CUT);
                    filepath = fileName + ".cut";
                    break;
                case "Dds":
                    image.Save(fileName + ".dds", FREE_IMAGE_FORMAT.FIF_DDS);
                    filepath = fileName + ".dds";
                    break;
                case "Exr":
                    image.Save(fileName + ".exr", FREE_IMAGE_FORMAT.FIF_EXR);
                    filepath = fileName + ".exr";
                    break;
                case "G3":
                    image.Save(fileName + ".g3", FREE_IMAGE_FORMAT.FIF_FAXG3);
                    filepath = fileName + ".g3";
                    break;
                case "Gif":
                    image.Save(fileName + ".gif", FREE_IMAGE_FORMAT.FIF_GIF);
                    filepath = fileName + ".gif";
                    break;
                case "Hdr":
                    image.Save(fileName + ".hdr", FREE_IMAGE_FORMAT.FIF_HDR);
                    filepath = fileName + ".hdr";
                    break;
                case "Ico":
                    image.Save(fileName + ".ico", FREE_IMAGE_FORMAT.FIF_ICO);
                    filepath = fileName + ".ico";
                    break;
                case "Iff":
                    image.Save(fileName + ".iff", FREE_IMAGE_FORMAT.FIF_IFF);
                    filepath = fileName + ".iff";
                    break;
                case "J2k":
                    image.Save(fileName + ".j2k", FREE_IMAGE_FORMAT.FIF_J2K);
                    filepath = fileName + ".j2k";
                    break;
                case "Jng":
                    image.Save(fileName + ".jng", FREE_IMAGE_FORMAT.FIF_JNG);
                    filepath = fileName + ".jng";
                    break;
                case "Jp2":
                    image.Save(fileName + ".jp2", FREE_IMAGE_FORMAT.FIF_JP2);
                    filepath = fileName + ".jp2";
                    break;
                case "Jpg":
                    image.Save(fileName + ".jpg", FREE_IMAGE_FORMAT.FIF_JPEG);
                    filepath = fileName + ".jpg";
                    break;
                case "Koa":
                    image.Save(fileName + ".koa", FREE_IMAGE_FORMAT.FIF_KOALA);
                    filepath = fileName + ".koa";
                    break;
                case "Mng":
                    image.Save(fileName + ".mng", FREE_IMAGE_FORMAT.FIF_MNG);
                    filepath = fileName + ".mng";
                    break;
                case "Pbm":
                    image.Save(fileName + ".pbm", FREE_IMAGE_FORMAT.FIF_PBM);
                    filepath = fileName + ".pbm";
                    break;
                case "Pcd":
                    image.Save(fileName + ".pcd", FREE_IMAGE_FORMAT.FIF_PCD);
                    filepath = fileName + ".pcd";
                    break;
                case "Pcx":
                    image.Save(fileName + ".pcx", FREE_IMAGE_FORMAT.FIF_PCX);
                    filepath = fileName + ".pcx";
                    break;
                case "Png":
                    image.Save(fileName + ".png", FREE_IMAGE_FORMAT.FIF_PNG);
                    filepath = fileName + ".png";
                    break;
                case "Ppm":
                    image.Save(fileName + ".ppm", FREE_IMAGE_FORMAT.FIF_PPM);
                    filepath = fileName + ".ppm";
                    break;
                case "Pgm":
                    image.Save(fileName + ".pgm", FREE_IMAGE_FORMAT.FIF_PGM);
                    filepath = fileName + ".pgm";
                    break;
                case "Psd":
                    image.Save(fileName + ".psd", FREE_IMAGE_FORMAT.FIF_PSD);
                    filepath = fileName + ".psd";
                    break;
                case "Ras":
                    image.Save(fileName + ".ras", FREE_IMAGE_FORMAT.FIF_RAS);
                    filepath = fileName + ".ras";
                    break;
                case "Sgi":
                    image.Save(fileName + ".sgi", FREE_IMAGE_FORMAT.FIF_SGI);
                    filepath = fileName + ".sgi";
                    break;
                case "Tif":
                    image.Save(fileName + ".tif", FREE_IMAGE_FORMAT.FIF_TIFF);
                    filepath = fileName + ".tif";
                    break;
                case "Wbmp":
                    image.Save(fileName + ".wbmp", FREE_IMAGE_FORMAT.FIF_WBMP);
                    filepath = fileName + ".wbmp";
                    break;
                case "Xbm":
                    image.Save(fileName + ".xbm", FREE_IMAGE_FORMAT.FIF_XBM);
                    filepath = fileName + ".xbm";
                    break;
                case "Xpm":
                    image.Save(fileName + ".xpm", FREE_IMAGE_FORMAT.FIF_XPM);
                    filepath = fileName + ".xpm";
                    break;
                case "Lbm":
                    image.Save(fileName + ".lbm", FREE_IMAGE_FORMAT.FIF_LBM);
                    filepath = fileName + ".lbm";
                    break;
            }
            // Repaints so the info text shows the newly saved path.
            imageHolder1.Invalidate();

        }

        private void w7Button1_ButtonClicked(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// A new size, such as the viewer's maximizing after the picture is set, centres the
        /// picture again.
        /// </summary>
        private void CloudImageControl_SizeChanged(object sender, EventArgs e)
        {
            calculateCenterPoint();
        }

        private void w7Button2_ButtonClicked(object sender, EventArgs e)
        {
            
        }

        private void w7Button4_ButtonClicked(object sender, EventArgs e)
        {
            
        }

        private void w7Button3_ButtonClicked(object sender, EventArgs e)
        {
            
        }

        public bool OpenInEditor
        {
            get { return openInEditor; }
        }

        private void cloudFormCaptionButton1_ButtonClicked(object sender, EventArgs e)
        {

        }

        private void cloudFormCaptionButton2_ButtonClicked(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rotates the currently loaded image 90 degrees counter clockwise.
        /// </summary>
        public void RotateCCW()
        {
            // The rotated result is converted back to FreeImageBitmap and also handed to the
            // hosting ImageViewer's EditedBitmap. The cast on the next line throws unless Parent
            // is an ImageViewer.
            image = (FreeImageBitmap)ImageEffects.rotateCCW((Bitmap)image);
            ((ImageViewer)Parent).EditedBitmap = image;
            imageHolder1.Invalidate();
            // Resetting the baseline after rotating makes a later brightness or contrast call
            // start from the rotated picture rather than bringing back the unrotated one.
            originalImage = (Bitmap)image;
            RaiseImageChanged();
        }
        
        /// <summary>
        /// Rotates the currently loaded image 90 degrees clockwise.
        /// </summary>
        public void RotateCW()
        {
            // Same sequence as RotateCCW, using the clockwise effect.
            image = (FreeImageBitmap)ImageEffects.rotateCW((Bitmap)image);
            ((ImageViewer)Parent).EditedBitmap = image;
            imageHolder1.Invalidate();
            originalImage = (Bitmap)image;
            RaiseImageChanged();
        }
        /// <summary>
        /// Raises the event that asks for the current image to be opened in an external image editor.
        /// </summary>
        public void OpenInAries()
        {
            // Only raises ImageOpenedInAries; what happens next is up to its handlers.
            OnImageOpenedInAries(new EventArgs());
        }

        /// <summary>
        /// Closes this component.
        /// </summary>
        public void Close()
        {
            ((ImageViewer)Parent).Close();
        }
        /// <summary>
        /// Opens a resize image dialog and resizes the image.
        /// </summary>
        public void ResizeImage()
        {
            // The dialog starts from the current pixel size. After it closes, its ResizeImage flag
            // decides whether its Width and Height values are applied.
            ImageResizeDialog resizer = new ImageResizeDialog(Image.Width, Image.Height);
            resizer.ShowDialog();
            resizer.Dispose();

            // When the flag is false the picture is left unchanged, but ImageChanged below is
            // raised either way.
            if (resizer.ResizeImage)
            {

                this.image = (FreeImageBitmap)ImageEffects.resize((Bitmap)image, new Size(resizer.Width, resizer.Height));
                // Recentres because the new size moves the centre. Shrinking 400 by 300 to 200 by
                // 150 in an 875 by 554 control moves the corner from (237, 127) to (337, 202).
                calculateCenterPoint();
                imageHolder1.Invalidate();
                originalImage = (Bitmap)image; 
            }
            RaiseImageChanged();
        }
        /// <summary>
        /// Raised when an image opens in Microsoft Aries.
        /// </summary>
        public event EventHandler ImageOpenedInAries;
        /// <summary>
        /// Raised when an image opens in Microsoft Aries.
        /// </summary>
        protected virtual void OnImageOpenedInAries(EventArgs e)
        {
            // Nothing is raised when no handler is attached.
            if (this.ImageOpenedInAries != null)
                this.ImageOpenedInAries(this, e);
        }        

        /// <summary>
        /// Raised when an image has changed and needs to be refreshed on the parent control.
        /// </summary>
        public event EventHandler ImageChanged;

        /// <summary>
        /// Reached through RaiseImageChanged, which every edit method except the channel getters
        /// calls after changing the picture.
        /// </summary>
        protected virtual void OnImageChanged(EventArgs e)
        {
            if (this.ImageChanged != null)
                this.ImageChanged(this, e);
        }

        private void CloudImageControl_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens a dialog that asks the user to select an image which then is loaded and displayed.
        /// </summary>
        public void OpenImage()
        {
            // "All files" is listed first, so the dialog opens on it. The chosen filter is not
            // read when loading; FreeImageBitmap.FromFile reads the file by its path alone.
            OpenFileDialog imageOpener = new OpenFileDialog();
            imageOpener.Filter = @"All files|*.*" +
                                @"|Windows or OS/2 Bitmap Files (*.bmp)|*.Bmp" +
                                @"|Truevision Targa files (*.tga)|*.Tga" +
                                @"|Dr.Halo (*.cut)|*.Cut" +
                                @"|Direct Draw Surface (*.dds)|*.Dds" +
                                @"|Open EXR Format (*.exr)|*.Exr" +
                                @"|Raw Fax Format CCITT G3 (*.g3)|*.G3" +
                                @"|Graphics Interchange Format (*.gif)|*.Gif" +
                                @"|High Dynamic Range (*.hdr)|*.Hdr" +
                                @"|Windows Icon (*.ico)|*.Ico" +
                                @"|Amiga IFF format (*.iff)|*.Iff" +
                                @"|JPEG-2000 Format (*.j2k)|*.J2k" +
                                @"|JPEG Network Graphics (*.jng)|*.Jng" +
                                @"|JPEG-2000 Format (*.jp2)|*.Jp2" +
                                @"|Independent JPEG Group (*.jpg)|*.Jpg" +
                                @"|Commodore 64 Koala format (*.koa)|*.Koa" +
                                @"|Amiga IFF format (*.lbm)|*.Lbm" +
                                @"|Multiple Network Graphics (*.mng)|*.Mng" +
                                @"|Portable Bitmap (*.pbm)|*.Pbm" +
                                @"|Kodak PhotoCD (*.pcd)|*.Pcd" +
                                @"|ZSoft Paintbrush PCX Bitmap format (*.pcx)|*.Pcx" +
                                @"|Portable Network Graphics (*.png)|*.Png" +
                                @"|Portable Pixelmap (*.ppm)|*.Ppm" +
                                @"|Portable Graymap (*.pgm)|*.Pgm" +
                                @"|Adobe Photoshop (*.psd)|*.Psd" +
                                @"|Sun Rasterfile (*.ras)|*.Ras" +
                                @"|Silicon Graphics SGI image format (*.sgi)|*.Sgi" +
                                @"|Tagged Image File Format (*.tiff)|*.Tiff" +
                                @"|Wireless Bitmap (*.wbm)|*.Wbmp" +
                                @"|X11 Bitmap Format (*.xbm)|*.Xbm" +
                                @"|X11 Pixmap Format (*.xpm)|*.Xpm";
            // A cancelled dialog leaves the current picture and its path as they are.
            DialogResult result = imageOpener.ShowDialog();
            imageOpener.Dispose();
            if (result != DialogResult.OK)
            {
                return;
            }
            // The loaded picture becomes both the shown image and the brightness and contrast
            // baseline. Unlike the Image setter, this path does not recentre, so the picture keeps
            // the previous imageLocation.
            this.image = FreeImageBitmap.FromFile(imageOpener.FileName);
            this.originalImage = (Bitmap)image;
            this.filepath = imageOpener.FileName;
            imageHolder1.Invalidate();
            RaiseImageChanged();
        }
        /// <summary>
        /// Inverts the colors in the currently loaded image.
        /// </summary>
        public void InvertColors()
        {
            // Follows the same replace, repaint, rebaseline and notify steps as the rotations,
            // without touching the parent.
            image = (FreeImageBitmap)ImageEffects.invert((Bitmap)image);
            imageHolder1.Invalidate();
            originalImage = (Bitmap)image;
            RaiseImageChanged();
        }
        /// <summary>
        /// Desaturates the currently loaded image.
        /// </summary>
        public void Desaturate()
        {
            // Also hands the grayscale result to the parent ImageViewer's EditedBitmap, which
            // again requires Parent to be an ImageViewer.
            image = (FreeImageBitmap)ImageEffects.makeGrayscale((Bitmap)image);
            ((ImageViewer)Parent).EditedBitmap = image;
            imageHolder1.Invalidate();
            originalImage = (Bitmap)image;
            RaiseImageChanged();
        }

        private void hoverImageLabel9_LabelClicked(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adjust the brightness and contrast of the image by the specified amounts.
        /// </summary>
        /// <param name="percentageBrightness">
        /// The percent adjustment in brightness. Values greater than 100 increase
        /// brightness proportional to the percentageBrightness,
        /// </param>
        /// <param name="percentageContrast">
        /// The percent adjustment in contrast. Values greater than 100 increase
        /// contrast proportional to the percentageContrast,
        /// </param>
        public void SetBrightnessAndContrast(double percentageBrightness, double percentageContrast)
        {
            // Brightness always starts from originalImage, never from the current image, so
            // repeated calls do not compound. Calling with 120 and then 110 leaves brightness at
            // 110 percent of the baseline, not 132. Contrast is then applied to that brightened
            // result.
            image = (FreeImageBitmap)ImageEffects.adjustBrightness(originalImage, percentageBrightness);
            image = (FreeImageBitmap)ImageEffects.adjustContrast((Bitmap)image, percentageContrast);
            imageHolder1.Invalidate();
            // originalImage is left as it is, so the adjustment can be redone with other values
            // until an edit replaces the baseline.
            RaiseImageChanged();
        }

        /// <summary>
        /// Get the current histogram of the image.
        /// </summary>
        public int[] GetHistogram()
        {
            // Computed from the current image, so it reflects any brightness, contrast or channel
            // change already applied.
            return ImageEffects.Histogram((Bitmap)image);
        }

        /// <summary>
        /// Causes <see cref="ImageChanged"/> event to be raised.
        /// </summary>
        public void RaiseImageChanged()
        {
            // Public, so code outside the control can raise the same notification, for instance
            // after changing the picture through the Image getter.
            OnImageChanged(new EventArgs());
        }

        /// <summary>
        /// Returns the Red channel from the image.
        ///</summary>
        public Bitmap GetRedChannel()
        {
            // The shown picture is replaced by its red channel, and the returned bitmap is the red
            // channel taken again from that replaced picture. originalImage is not reset and
            // ImageChanged is not raised, so a later brightness or contrast call starts from the
            // picture as it was before the channel was taken.
            image = (FreeImageBitmap)ImageEffects.GetRedChannel((Bitmap)image);
            imageHolder1.Invalidate();
            return ImageEffects.GetRedChannel((Bitmap)image);
        }

        /// <summary>
        /// Returns the Green channel from the image.
        ///</summary>
        public Bitmap GetGreenChannel()
        { 
            // Same two steps as GetRedChannel, using the green channel.
            image = (FreeImageBitmap)ImageEffects.GetGreenChannel((Bitmap)image);
            imageHolder1.Invalidate();
            return ImageEffects.GetGreenChannel((Bitmap)image);
        }

        /// <summary>
        /// Returns the Blue channel from the image.
        ///</summary> 
        public Bitmap GetBlueChannel()
        { 
            // Same two steps as GetRedChannel, using blue. A later SetBrightnessAndContrast call
            // shows the full-colour baseline again.
            image = (FreeImageBitmap)ImageEffects.GetBlueChannel((Bitmap)image);
            imageHolder1.Invalidate();
            return ImageEffects.GetBlueChannel((Bitmap)image);
        }
    }
}

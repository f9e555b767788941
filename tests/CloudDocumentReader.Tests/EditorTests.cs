using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FreeImageAPI;
using Xunit;

namespace CloudDocumentReader.Tests
{
    /// <summary>
    /// The image editor as the start opens it: owned by the document window, on a picture file.
    /// </summary>
    sealed class Editor : IDisposable
    {
        public readonly string Path;
        public readonly Aries Aries = new Aries();
        public readonly ImageViewer Viewer;
        public readonly CloudImageControl Control;

        /// <summary>
        /// Opens a 6 by 4 picture whose pixel (x, y) is Colour(x, y).
        /// </summary>
        public Editor()
        {
            Path = Ui.SavePicture(6, 4, Colour);
            Aries.Show();
            Viewer = new ImageViewer(FreeImageBitmap.FromFile(Path), Path);
            Viewer.Show(Aries);
            Application.DoEvents();
            Control = Ui.Find<CloudImageControl>(Viewer);
        }

        public static Color Colour(int x, int y)
        {
            return Color.FromArgb(255, 40 * x, 60 * y, 100);
        }

        public Bitmap Image
        {
            get { return (Bitmap)Control.Image; }
        }

        public int[] Histogram
        {
            get { return Panel<AriesImageHistogram>().Histogram; }
        }

        public T Panel<T>()
        {
            return Viewer.OwnedForms.OfType<T>().First();
        }

        public void Tool(string labelText)
        {
            Ui.Click(Ui.All(Panel<AriesImageToolDialog>()).OfType<HoverImageLabel>().First(l => l.LabelText == labelText));
            Application.DoEvents();
        }

        public void Dispose()
        {
            Aries.Close();
            Directory.Delete(System.IO.Path.GetDirectoryName(Path), true);
        }
    }

    public class EditorTests
    {
        [Fact]
        public void StartOpensPictureCentredWithInfoAndPanels()
        {
            string path = Ui.SavePicture(30, 20, (x, y) => Color.Red);
            Ui.RunProgram(new[] { path }, main =>
            {
                ImageViewer viewer = main.OwnedForms.OfType<ImageViewer>().Single();
                CloudImageControl control = Ui.Find<CloudImageControl>(viewer);
                Assert.Equal(new Size(30, 20), new Size(control.Image.Width, control.Image.Height));
                Assert.Equal(path, control.Filepath);
                Assert.Equal(new Point(control.Width / 2 - 15, control.Height / 2 - 10), Ui.Field<Point>(control, "imageLocation"));
                Assert.Equal(3, viewer.OwnedForms.Length);
                Assert.NotNull(viewer.OwnedForms.OfType<BrightnessAndContrastDialog>().Single());
                Assert.NotNull(viewer.OwnedForms.OfType<AriesImageToolDialog>().Single());
                // The histogram is filled from the picture given at start.
                Assert.Equal(600, viewer.OwnedForms.OfType<AriesImageHistogram>().Single().Histogram[76]);
            });
        }

        [Fact]
        public void DraggingMovesThePictureByEachStep()
        {
            using (Editor editor = new Editor())
            {
                ImageHolder holder = Ui.Find<ImageHolder>(editor.Control);
                Point start = Ui.Field<Point>(editor.Control, "imageLocation");
                Ui.Mouse(holder, "OnMouseDown", 100, 100);
                Ui.Mouse(holder, "OnMouseMove", 110, 95);
                Ui.Mouse(holder, "OnMouseMove", 130, 90);
                Ui.Mouse(holder, "OnMouseUp", 130, 90);
                Ui.Mouse(holder, "OnMouseMove", 200, 200);
                Assert.Equal(new Point(start.X + 30, start.Y - 10), Ui.Field<Point>(editor.Control, "imageLocation"));
            }
        }

        [Fact]
        public void RotateTurnsThePictureBothWays()
        {
            using (Editor editor = new Editor())
            {
                editor.Tool("Rotate CW");
                Assert.Equal(new Size(4, 6), editor.Image.Size);
                // The top-left pixel goes to the top-right corner.
                Assert.Equal(Editor.Colour(0, 0), editor.Image.GetPixel(3, 0));
                Assert.Equal(Editor.Colour(5, 0), editor.Image.GetPixel(3, 5));

                editor.Tool("Rotate CCW");
                editor.Tool("Rotate CCW");
                Assert.Equal(new Size(4, 6), editor.Image.Size);
                Assert.Equal(Editor.Colour(0, 0), editor.Image.GetPixel(0, 5));
            }
        }

        [Fact]
        public void DesaturateAndInvertChangeEveryPixel()
        {
            using (Editor editor = new Editor())
            {
                editor.Tool("Invert colours");
                Color inverted = editor.Image.GetPixel(2, 1);
                Assert.Equal(Color.FromArgb(255, 255 - 80, 255 - 60, 155), inverted);

                editor.Tool("Desaturate");
                Color gray = editor.Image.GetPixel(2, 1);
                Assert.Equal(gray.R, gray.G);
                Assert.Equal(gray.R, gray.B);
                Assert.Equal((175 * 299 + 195 * 587 + 155 * 114) / 1000, gray.R);
                // The parent keeps the edited picture too.
                Assert.Equal(gray, ((Bitmap)editor.Viewer.EditedBitmap).GetPixel(2, 1));
            }
        }

        [Fact]
        public void ResizeTakesTheDialogSizeAndCancelKeepsThePicture()
        {
            using (Editor editor = new Editor())
            {
                decimal[] shown = null;
                Ui.WhenShown(f => f is ImageResizeDialog, f =>
                {
                    shown = Ui.All(f).OfType<NumericUpDown>().Select(n => n.Value).ToArray();
                    f.Controls.OfType<Button>().First(b => b.Text == "Cancel").PerformClick();
                });
                editor.Tool("Resize image");
                Assert.Equal(new[] { 6m, 4m }, shown);
                Assert.Equal(new Size(6, 4), editor.Image.Size);

                Ui.WhenShown(f => f is ImageResizeDialog, f =>
                {
                    NumericUpDown[] sizes = Ui.All(f).OfType<NumericUpDown>().ToArray();
                    sizes[0].Value = 12;
                    sizes[1].Value = 2;
                    f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                });
                editor.Tool("Resize image");
                Assert.Equal(new Size(12, 2), editor.Image.Size);
            }
        }

        [Fact]
        public void SlidersSetBrightnessAndContrastFromTheSnapshot()
        {
            using (Editor editor = new Editor())
            {
                TrackBar[] sliders = Ui.All(editor.Panel<BrightnessAndContrastDialog>()).OfType<TrackBar>().ToArray();
                Assert.Equal(new[] { 100, 100 }, sliders.Select(s => s.Value));

                sliders[0].Value = 150;
                Assert.Equal(Color.FromArgb(255, 120, 90, 150), editor.Image.GetPixel(2, 1));
                // Moving it again starts from the picture as it was, so changes do not compound.
                sliders[0].Value = 50;
                Assert.Equal(Color.FromArgb(255, 40, 30, 50), editor.Image.GetPixel(2, 1));

                sliders[0].Value = 100;
                sliders[1].Value = 200;
                Assert.Equal(Color.FromArgb(255, 32, 0, 72), editor.Image.GetPixel(2, 1));

                sliders[1].Value = 100;
                Assert.Equal(Editor.Colour(2, 1), editor.Image.GetPixel(2, 1));
            }
        }

        [Fact]
        public void EffectsClampEachChannelAndLeaveTheirArgument()
        {
            using (Bitmap picture = new Bitmap(1, 1))
            {
                picture.SetPixel(0, 0, Color.FromArgb(255, 200, 20, 127));
                Assert.Equal(Color.FromArgb(255, 255, 60, 255), ImageEffects.adjustBrightness(picture, 300).GetPixel(0, 0));
                Assert.Equal(Color.FromArgb(255, 255, 0, 126), ImageEffects.adjustContrast(picture, 300).GetPixel(0, 0));
                Assert.Equal(Color.FromArgb(255, 128, 128, 128), ImageEffects.adjustContrast(picture, 0).GetPixel(0, 0));
                Assert.Equal(Color.FromArgb(255, 200, 20, 127), picture.GetPixel(0, 0));
            }
        }

        [Fact]
        public void HistogramFollowsEveryChange()
        {
            using (Editor editor = new Editor())
            {
                Assert.Equal(24, editor.Histogram.Sum());
                int level = (80 * 299 + 60 * 587 + 100 * 114) / 1000;
                Assert.Equal(1, editor.Histogram[level]);

                editor.Tool("Invert colours");
                Assert.Equal(1, editor.Histogram[(175 * 299 + 195 * 587 + 155 * 114) / 1000]);
                Assert.Equal(24, editor.Histogram.Sum());

                // The 256 lines spread over the whole width, the last one at the right edge.
                AriesImageHistogram panel = editor.Panel<AriesImageHistogram>();
                HistogramDrawer drawer = Ui.Find<HistogramDrawer>(panel);
                panel.Histogram = Enumerable.Repeat(1, 256).ToArray();
                Bitmap drawn = Ui.Field<Bitmap>(drawer, "histogram");
                Assert.Contains(Enumerable.Range(drawer.Width - 4, 4), x => drawn.GetPixel(x, drawer.Height / 2).A > 0);
            }
        }

        [Fact]
        public void OpenImageLoadsTheChosenFile()
        {
            using (Editor editor = new Editor())
            {
                string other = Ui.SavePicture(9, 7, (x, y) => Color.White);
                try
                {
                    // Cancelling the dialog keeps the picture and its path.
                    Ui.CancelFileDialog();
                    editor.Tool("Open image");
                    Assert.Equal(new Size(6, 4), editor.Image.Size);
                    Assert.Equal(editor.Path, editor.Control.Filepath);

                    Ui.AnswerFileDialog(other);
                    editor.Tool("Open image");
                    Assert.Equal(new Size(9, 7), editor.Image.Size);
                    Assert.Equal(other, editor.Control.Filepath);
                    Assert.Equal(63, editor.Histogram[255]);
                }
                finally
                {
                    Directory.Delete(Path.GetDirectoryName(other), true);
                }
            }
        }

        [Fact]
        public void SaveImageWritesTheChosenFormat()
        {
            using (Editor editor = new Editor())
            {
                foreach (string format in new[] { "Png", "Jpg", "Bmp", "Tga", "Gif", "Tif" })
                {
                    string folder = Path.Combine(Path.GetDirectoryName(editor.Path), format);
                    Directory.CreateDirectory(folder);
                    Ui.AnswerFileDialog(Path.Combine(folder, "saved"));
                    Ui.WhenShown(f => f is ImageFileType, f =>
                    {
                        Ui.Find<ListBox>(f).SelectedItem = format;
                        Ui.Find<Button>(f).PerformClick();
                    });
                    editor.Tool("Save image");

                    string saved = Directory.GetFiles(folder).Single();
                    Assert.Equal(saved, editor.Control.Filepath);
                    Assert.EndsWith("." + format.ToLowerInvariant(), saved);
                    FreeImageBitmap reopened = FreeImageBitmap.FromFile(saved);
                    Assert.Equal(new Size(6, 4), new Size(reopened.Width, reopened.Height));
                }

                // Cancelling the save dialog asks for no format and saves nothing.
                string shownPath = editor.Control.Filepath;
                bool formatAsked = false;
                Ui.CancelFileDialog();
                Timer formatDialog = Ui.WhenShown(f => f is ImageFileType, f =>
                {
                    formatAsked = true;
                    f.Close();
                });
                editor.Tool("Save image");
                formatDialog.Stop();
                Assert.False(formatAsked);
                Assert.Equal(shownPath, editor.Control.Filepath);
            }
        }

        [Fact]
        public void OpenInAriesPutsThePictureIntoTheDocument()
        {
            using (Editor editor = new Editor())
            {
                RichTextBox document = Ui.Find<DocumentRichTextBox>(editor.Aries);
                editor.Tool("Open in Aries");
                Assert.Equal(new Size(6, 4), editor.Aries.BitmapToAddFromAries.Size);
                Assert.True(document.TextLength > 0);
            }
        }

        [Fact]
        public void CloseEditorClosesTheViewerOnly()
        {
            using (Editor editor = new Editor())
            {
                editor.Tool("Close editor");
                Assert.True(editor.Viewer.IsDisposed);
                Assert.False(editor.Aries.IsDisposed);
            }
        }

        [Fact]
        public void ChannelCallsKeepOneComponent()
        {
            using (Editor editor = new Editor())
            {
                Assert.Equal(Color.FromArgb(255, 80, 0, 0), editor.Viewer.GetRedChannel().GetPixel(2, 1));
            }
            using (Editor editor = new Editor())
            {
                Assert.Equal(Color.FromArgb(255, 0, 60, 0), editor.Viewer.GetGreenChannel().GetPixel(2, 1));
            }
            using (Editor editor = new Editor())
            {
                Assert.Equal(Color.FromArgb(255, 0, 0, 100), editor.Viewer.GetBlueChannel().GetPixel(2, 1));
            }
        }
    }
}

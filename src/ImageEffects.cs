using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace CloudDocumentReader
{
    /// <summary>
    /// Picture edits for the image editor. Each returns a new bitmap and leaves its argument as it
    /// was.
    /// </summary>
    static class ImageEffects
    {
        public static Bitmap rotateCW(Bitmap image)
        {
            Bitmap result = new Bitmap(image);
            result.RotateFlip(RotateFlipType.Rotate90FlipNone);
            return result;
        }

        public static Bitmap rotateCCW(Bitmap image)
        {
            Bitmap result = new Bitmap(image);
            result.RotateFlip(RotateFlipType.Rotate270FlipNone);
            return result;
        }

        public static Bitmap resize(Bitmap image, Size size)
        {
            return new Bitmap(image, size);
        }

        public static Bitmap invert(Bitmap image)
        {
            return mapColors(image, c => Color.FromArgb(c.A, 255 - c.R, 255 - c.G, 255 - c.B));
        }

        public static Bitmap makeGrayscale(Bitmap image)
        {
            return mapColors(image, c =>
            {
                int gray = brightness(c);
                return Color.FromArgb(c.A, gray, gray, gray);
            });
        }

        /// <summary>
        /// Multiplies every channel by percent / 100: 100 keeps the picture, 150 makes it half as
        /// bright again.
        /// </summary>
        public static Bitmap adjustBrightness(Bitmap image, double percent)
        {
            return mapChannels(image, value => value * percent / 100.0);
        }

        /// <summary>
        /// Scales every channel's distance from the middle grey by percent / 100: 100 keeps the
        /// picture, more spreads the values apart, less draws them together.
        /// </summary>
        public static Bitmap adjustContrast(Bitmap image, double percent)
        {
            return mapChannels(image, value => (value - 127.5) * percent / 100.0 + 127.5);
        }

        /// <summary>
        /// Counts the pixels at each of the 256 brightness levels.
        /// </summary>
        public static int[] Histogram(Bitmap image)
        {
            int[] histogram = new int[256];
            foreach (int argb in readPixels(image))
            {
                histogram[brightness(Color.FromArgb(argb))]++;
            }
            return histogram;
        }

        public static Bitmap GetRedChannel(Bitmap image)
        {
            return mapColors(image, c => Color.FromArgb(c.A, c.R, 0, 0));
        }

        public static Bitmap GetGreenChannel(Bitmap image)
        {
            return mapColors(image, c => Color.FromArgb(c.A, 0, c.G, 0));
        }

        public static Bitmap GetBlueChannel(Bitmap image)
        {
            return mapColors(image, c => Color.FromArgb(c.A, 0, 0, c.B));
        }

        /// <summary>
        /// Luminance of a colour, 0 to 255, with the weights of ITU-R BT.601.
        /// </summary>
        private static int brightness(Color color)
        {
            return (color.R * 299 + color.G * 587 + color.B * 114) / 1000;
        }

        /// <summary>
        /// Applies the same rounded and clamped function to the red, green and blue channels.
        /// </summary>
        private static Bitmap mapChannels(Bitmap image, Func<double, double> function)
        {
            byte[] table = new byte[256];
            for (int i = 0; i < 256; i++)
            {
                table[i] = (byte)Math.Max(0, Math.Min(255, Math.Round(function(i))));
            }
            return mapColors(image, c => Color.FromArgb(c.A, table[c.R], table[c.G], table[c.B]));
        }

        private static Bitmap mapColors(Bitmap image, Func<Color, Color> map)
        {
            int[] pixels = readPixels(image);
            for (int i = 0; i < pixels.Length; i++)
            {
                pixels[i] = map(Color.FromArgb(pixels[i])).ToArgb();
            }
            Bitmap result = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
            BitmapData data = result.LockBits(new Rectangle(0, 0, result.Width, result.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            result.UnlockBits(data);
            return result;
        }

        /// <summary>
        /// The picture's pixels as 32-bit ARGB values, row by row.
        /// </summary>
        private static int[] readPixels(Bitmap image)
        {
            using (Bitmap copy = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb))
            {
                using (Graphics graphics = Graphics.FromImage(copy))
                {
                    graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                    graphics.DrawImage(image, 0, 0, image.Width, image.Height);
                }
                BitmapData data = copy.LockBits(new Rectangle(0, 0, copy.Width, copy.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                int[] pixels = new int[copy.Width * copy.Height];
                Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
                copy.UnlockBits(data);
                return pixels;
            }
        }
    }
}

// Replacement for FreeImage.NET's FreeImageBitmap (no registry serves FreeImage.NET). It keeps the
// picture as a 32-bit System.Drawing.Bitmap and hands loading and saving on to Debian's
// libfreeimage3 through P/Invoke; only the members that the program calls are here.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace FreeImageAPI
{
    /// <summary>
    /// A picture that FreeImage loads and saves; converts to and from System.Drawing.Bitmap.
    /// </summary>
    public class FreeImageBitmap
    {
        private const string FreeImageLibrary = "libfreeimage.so.3";
        // FreeImage keeps 32-bit pixels as BGRA on little-endian machines, as GDI+ does.
        private const uint RedMask = 0x00FF0000;
        private const uint GreenMask = 0x0000FF00;
        private const uint BlueMask = 0x000000FF;
        private const int FloatRgbType = 11;

        private Bitmap bitmap;

        public FreeImageBitmap(int width, int height)
        {
            bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
        }

        private FreeImageBitmap(Bitmap bitmap)
        {
            this.bitmap = bitmap;
        }

        public int Width
        {
            get { return bitmap.Width; }
        }

        public int Height
        {
            get { return bitmap.Height; }
        }

        /// <summary>
        /// Loads a picture in any format that FreeImage reads; throws when it cannot.
        /// </summary>
        public static FreeImageBitmap FromFile(string filename)
        {
            FREE_IMAGE_FORMAT format = FreeImage_GetFileType(filename, 0);
            if (format < 0)
            {
                format = FreeImage_GetFIFFromFilename(filename);
            }
            IntPtr dib = format < 0 || FreeImage_FIFSupportsReading(format) == 0 ? IntPtr.Zero : FreeImage_Load(format, filename, 0);
            if (dib == IntPtr.Zero)
            {
                throw new BadImageFormatException("FreeImage cannot read the file.", filename);
            }
            IntPtr dib32 = FreeImage_ConvertTo32Bits(dib);
            if (dib32 == IntPtr.Zero)
            {
                // High dynamic range and 16-bit pictures are scaled to 8 bits a channel first.
                IntPtr standard = FreeImage_ConvertToStandardType(dib, 1);
                dib32 = FreeImage_ConvertTo32Bits(standard);
                FreeImage_Unload(standard);
            }
            FreeImage_Unload(dib);
            if (dib32 == IntPtr.Zero)
            {
                throw new BadImageFormatException("FreeImage cannot convert the file.", filename);
            }

            Bitmap bitmap = new Bitmap((int)FreeImage_GetWidth(dib32), (int)FreeImage_GetHeight(dib32), PixelFormat.Format32bppArgb);
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            FreeImage_ConvertToRawBits(data.Scan0, dib32, data.Stride, 32, RedMask, GreenMask, BlueMask, 1);
            bitmap.UnlockBits(data);
            FreeImage_Unload(dib32);
            return new FreeImageBitmap(bitmap);
        }

        /// <summary>
        /// Writes the picture in the given format, at a colour depth that the format can write;
        /// throws when FreeImage cannot write it.
        /// </summary>
        public void Save(string filename, FREE_IMAGE_FORMAT format)
        {
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            IntPtr dib = FreeImage_ConvertFromRawBits(data.Scan0, Width, Height, data.Stride, 32, RedMask, GreenMask, BlueMask, 1);
            bitmap.UnlockBits(data);

            IntPtr output = convertForExport(dib, format);
            bool saved = output != IntPtr.Zero && FreeImage_Save(format, output, filename, 0) != 0;
            if (output != dib)
            {
                FreeImage_Unload(output);
            }
            FreeImage_Unload(dib);
            if (!saved)
            {
                throw new InvalidOperationException("FreeImage cannot write " + filename + " as " + format + ".");
            }
        }

        /// <summary>
        /// Returns the 32-bit picture itself, or a new one at the first depth the format takes:
        /// 24 bits, 8 bits with a palette, 1 bit, or floating-point RGB.
        /// </summary>
        private static IntPtr convertForExport(IntPtr dib, FREE_IMAGE_FORMAT format)
        {
            if (FreeImage_FIFSupportsExportBPP(format, 32) != 0)
            {
                return dib;
            }
            if (FreeImage_FIFSupportsExportBPP(format, 24) != 0)
            {
                return FreeImage_ConvertTo24Bits(dib);
            }
            if (FreeImage_FIFSupportsExportBPP(format, 8) != 0)
            {
                IntPtr dib24 = FreeImage_ConvertTo24Bits(dib);
                IntPtr dib8 = FreeImage_ColorQuantize(dib24, 0);
                FreeImage_Unload(dib24);
                return dib8;
            }
            if (FreeImage_FIFSupportsExportBPP(format, 1) != 0)
            {
                return FreeImage_Threshold(dib, 128);
            }
            if (FreeImage_FIFSupportsExportType(format, FloatRgbType) != 0)
            {
                return FreeImage_ConvertToRGBF(dib);
            }
            return IntPtr.Zero;
        }

        public static explicit operator Bitmap(FreeImageBitmap value)
        {
            return value == null ? null : new Bitmap(value.bitmap);
        }

        public static explicit operator FreeImageBitmap(Bitmap value)
        {
            return value == null ? null : new FreeImageBitmap(new Bitmap(value));
        }

        [DllImport(FreeImageLibrary)]
        private static extern FREE_IMAGE_FORMAT FreeImage_GetFileType(string filename, int size);

        [DllImport(FreeImageLibrary)]
        private static extern FREE_IMAGE_FORMAT FreeImage_GetFIFFromFilename(string filename);

        [DllImport(FreeImageLibrary)]
        private static extern int FreeImage_FIFSupportsReading(FREE_IMAGE_FORMAT format);

        [DllImport(FreeImageLibrary)]
        private static extern int FreeImage_FIFSupportsExportBPP(FREE_IMAGE_FORMAT format, int bpp);

        [DllImport(FreeImageLibrary)]
        private static extern int FreeImage_FIFSupportsExportType(FREE_IMAGE_FORMAT format, int type);

        [DllImport(FreeImageLibrary)]
        private static extern IntPtr FreeImage_Load(FREE_IMAGE_FORMAT format, string filename, int flags);

        [DllImport(FreeImageLibrary)]
        private static extern int FreeImage_Save(FREE_IMAGE_FORMAT format, IntPtr dib, string filename, int flags);

        [DllImport(FreeImageLibrary)]
        private static extern void FreeImage_Unload(IntPtr dib);

        [DllImport(FreeImageLibrary)]
        private static extern uint FreeImage_GetWidth(IntPtr dib);

        [DllImport(FreeImageLibrary)]
        private static extern uint FreeImage_GetHeight(IntPtr dib);

        [DllImport(FreeImageLibrary)]
        private static extern IntPtr FreeImage_ConvertTo32Bits(IntPtr dib);

        [DllImport(FreeImageLibrary)]
        private static extern IntPtr FreeImage_ConvertTo24Bits(IntPtr dib);

        [DllImport(FreeImageLibrary)]
        private static extern IntPtr FreeImage_ConvertToStandardType(IntPtr dib, int scaleLinear);

        [DllImport(FreeImageLibrary)]
        private static extern IntPtr FreeImage_ConvertToRGBF(IntPtr dib);

        [DllImport(FreeImageLibrary)]
        private static extern IntPtr FreeImage_ColorQuantize(IntPtr dib, int quantize);

        [DllImport(FreeImageLibrary)]
        private static extern IntPtr FreeImage_Threshold(IntPtr dib, byte threshold);

        [DllImport(FreeImageLibrary)]
        private static extern void FreeImage_ConvertToRawBits(IntPtr bits, IntPtr dib, int pitch, uint bpp, uint redMask, uint greenMask, uint blueMask, int topDown);

        [DllImport(FreeImageLibrary)]
        private static extern IntPtr FreeImage_ConvertFromRawBits(IntPtr bits, int width, int height, int pitch, uint bpp, uint redMask, uint greenMask, uint blueMask, int topDown);
    }
}

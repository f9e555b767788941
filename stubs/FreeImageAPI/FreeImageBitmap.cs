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
        private static readonly int[] exportDepths = { 32, 24, 8, 1, 96 };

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
                // 16-bit and floating-point pictures are brought to 8 bits a channel first, high
                // dynamic range ones by tone mapping.
                IntPtr standard = FreeImage_ConvertToStandardType(dib, 1);
                if (standard == IntPtr.Zero)
                {
                    standard = FreeImage_ToneMapping(dib, 0, 0, 0);
                }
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

            // A format may claim a depth that it writes only in another colour model (JPEG's 32 bits
            // are CMYK), so the depths it claims are tried in turn until one is written.
            bool saved = false;
            foreach (int depth in exportDepths)
            {
                IntPtr output = convertForExport(dib, format, depth);
                if (output != IntPtr.Zero)
                {
                    saved = FreeImage_Save(format, output, filename, 0) != 0;
                    if (output != dib)
                    {
                        FreeImage_Unload(output);
                    }
                }
                if (saved)
                {
                    break;
                }
            }
            FreeImage_Unload(dib);
            if (!saved)
            {
                throw new InvalidOperationException("FreeImage cannot write " + filename + " as " + format + ".");
            }
        }

        /// <summary>
        /// The 32-bit picture itself, or a new one at the given depth (96 stands for floating-point
        /// RGB, 8 for a quantized palette); IntPtr.Zero when the format does not take that depth.
        /// </summary>
        private static IntPtr convertForExport(IntPtr dib, FREE_IMAGE_FORMAT format, int depth)
        {
            if (depth == 96)
            {
                return FreeImage_FIFSupportsExportType(format, FloatRgbType) != 0 ? FreeImage_ConvertToRGBF(dib) : IntPtr.Zero;
            }
            if (FreeImage_FIFSupportsExportBPP(format, depth) == 0)
            {
                return IntPtr.Zero;
            }
            switch (depth)
            {
                case 32:
                    return dib;
                case 24:
                    return FreeImage_ConvertTo24Bits(dib);
                case 8:
                    IntPtr dib24 = FreeImage_ConvertTo24Bits(dib);
                    IntPtr dib8 = FreeImage_ColorQuantize(dib24, 0);
                    FreeImage_Unload(dib24);
                    return dib8;
                default:
                    return FreeImage_Threshold(dib, 128);
            }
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
        private static extern IntPtr FreeImage_ToneMapping(IntPtr dib, int toneMappingOperator, double firstParameter, double secondParameter);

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

/*
 * Stand-in for the imaging component (COM, interop assembly ImgX6, 002_ImgX6), which does not
 * exist under Mono. It replaces the interop DLL in the run folder and does the real image work with
 * the members the project code calls: import of image files (all pages of a TIFF) with
 * System.Drawing, black/white conversion, resizing, and TIFF export through LibTiff.NET (1-bit
 * CCITT G4, or LZW/PackBits/uncompressed in black/white or 24-bit colour; one page or all pages
 * into a multi-page file). Pages are held as 24-bit bitmaps, since libgdiplus cannot draw on 1-bit
 * ones; black/white pages are binarised when written.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("TORDEREL.Interop.ImgXTwain61")]

namespace ImgX6
{
    public interface ImgX
    {
        ImgX_Images Images { get; }
        ImgX_Import Import { get; }
        ImgX_Export Export { get; }
        ImgX_Effects Effects { get; }
        ImgX_TIFCompressionTypes TIFCompression { get; set; }
        void Register(string Name, string Code);
    }

    public interface ImgX_Images
    {
        int Count { get; }
        ImgX_Image this[int Index] { get; }
        void Add(ref ImgX_Image Image, int Index = 0, bool MakeCurrent = true, string UndoText = "");
        void Clear(string UndoText = "");
    }

    public interface ImgX_Image
    {
        int DotsPerInchX { get; }
        int Colors { get; }
        void set_ImageType(string UndoText, ImgX_ImageTypes Value);
    }

    public interface ImgX_Import
    {
        void FromFile(string FileName, int Page = 0, string UndoText = "");
    }

    public interface ImgX_Export
    {
        void ToFile(string FileName, ImgX_FileSaveTypes FileType, int BitsPerPixel = 0, bool MultiPage = false);
    }

    public interface ImgX_Effects___v2
    {
        void Resize(int Width, int Height = 0, ImgX_ResizeMethods ResizeMethod = ImgX_ResizeMethods.ixrmDefault, string UndoText = "");
    }

    public interface ImgX_Effects : ImgX_Effects___v2 { }

    public enum ImgX_ImageTypes { imgSTDBlackAndWhite = 1, imgSTDRGB = 24 }
    public enum ImgX_FileSaveTypes { imgTIFF = 3, ImgXn_Tiff_G4 = 20 }
    public enum ImgX_TIFCompressionTypes { ImgXc_TIF_Packbits = 1, imgTIFCompressionLZW = 2 }
    public enum ImgX_ResizeMethods { ixrmDefault = 0, imgResizeConstrain = 1 }

    /// <summary>One page: a 24-bit bitmap, its colour count (2, 256 or 16777216) and resolution.</summary>
    internal class ImgXPage : ImgX_Image
    {
        internal Bitmap Bitmap;
        internal int colors;

        internal ImgXPage(Image source, int colors)
        {
            Bitmap = new Bitmap(source.Width, source.Height, PixelFormat.Format24bppRgb);
            if (source.HorizontalResolution > 0 && source.VerticalResolution > 0)
                Bitmap.SetResolution(source.HorizontalResolution, source.VerticalResolution);
            using (Graphics g = Graphics.FromImage(Bitmap))
            {
                g.Clear(Color.White);
                g.DrawImage(source, 0, 0, source.Width, source.Height);
            }
            this.colors = colors;
        }

        public int DotsPerInchX => (int)Math.Round(Bitmap.HorizontalResolution);
        public int Colors => colors;

        public void set_ImageType(string UndoText, ImgX_ImageTypes Value)
        {
            if (Value != ImgX_ImageTypes.imgSTDBlackAndWhite)
            {
                colors = 16777216;
                return;
            }
            byte[] rgb = Pixels(Bitmap);
            for (int i = 0; i < rgb.Length; i += 3)
                rgb[i] = rgb[i + 1] = rgb[i + 2] = (byte)(IsBlack(rgb, i) ? 0 : 255);
            Pixels(Bitmap, rgb);
            colors = 2;
        }

        internal static bool IsBlack(byte[] rgb, int i) => rgb[i] * 299 + rgb[i + 1] * 587 + rgb[i + 2] * 114 < 128000;

        /// <summary>The pixels as rows of R,G,B bytes without padding; with rgb given, writes them back.</summary>
        internal static byte[] Pixels(Bitmap bmp, byte[] rgb = null)
        {
            int w = bmp.Width, h = bmp.Height;
            bool read = rgb == null;
            if (read) rgb = new byte[w * h * 3];
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            try
            {
                byte[] row = new byte[w * 3];
                for (int y = 0; y < h; y++)
                {
                    IntPtr line = data.Scan0 + y * data.Stride;
                    if (read) System.Runtime.InteropServices.Marshal.Copy(line, row, 0, row.Length);
                    for (int i = 0; i < row.Length; i += 3)
                    {
                        int p = y * row.Length + i;
                        if (read) { rgb[p] = row[i + 2]; rgb[p + 1] = row[i + 1]; rgb[p + 2] = row[i]; }
                        else { row[i] = rgb[p + 2]; row[i + 1] = rgb[p + 1]; row[i + 2] = rgb[p]; }
                    }
                    if (!read) System.Runtime.InteropServices.Marshal.Copy(row, 0, line, row.Length);
                }
                return rgb;
            }
            finally
            {
                bmp.UnlockBits(data);
            }
        }
    }
}

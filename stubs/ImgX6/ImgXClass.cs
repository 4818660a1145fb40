/*
 * Stand-in for the imaging component's image object (ImgX6.ImgXClass, COM, not under Mono): one
 * object holding a list of pages and a current page, which is also its own page list, importer,
 * exporter and effects. Import reads with System.Drawing, export writes TIFF with LibTiff.NET.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using BitMiracle.LibTiff.Classic;

namespace ImgX6
{
    public class ImgXClass : ImgX, ImgX_Images, ImgX_Import, ImgX_Export, ImgX_Effects
    {
        private readonly List<ImgXPage> pages = new List<ImgXPage>();
        private int current;

        public ImgX_Images Images => this;
        public ImgX_Import Import => this;
        public ImgX_Export Export => this;
        public ImgX_Effects Effects => this;
        public ImgX_TIFCompressionTypes TIFCompression { get; set; }

        /// <summary>The licence registration of the component; nothing to register here.</summary>
        public void Register(string Name, string Code) { }

        public int Count => pages.Count;
        public ImgX_Image this[int Index] => pages[Index];

        /// <summary>Appends a copy of the page; with MakeCurrent it becomes the page Export writes.</summary>
        public void Add(ref ImgX_Image Image, int Index = 0, bool MakeCurrent = true, string UndoText = "")
        {
            ImgXPage page = (ImgXPage)Image;
            pages.Add(new ImgXPage(page.Bitmap, page.colors));
            if (MakeCurrent) current = pages.Count - 1;
        }

        public void Clear(string UndoText = "")
        {
            foreach (ImgXPage page in pages) page.Bitmap.Dispose();
            pages.Clear();
            current = 0;
        }

        /// <summary>Replaces the pages with those of the file: Page 0 = all pages, else that page (1-based).</summary>
        public void FromFile(string FileName, int Page = 0, string UndoText = "")
        {
            byte[] file = File.ReadAllBytes(FileName);
            using (Image image = Image.FromStream(new MemoryStream(file)))
            {
                int frames = image.GetFrameCount(FrameDimension.Page);
                Clear();
                for (int i = Page == 0 ? 0 : Page - 1; i < (Page == 0 ? frames : Page); i++)
                {
                    image.SelectActiveFrame(FrameDimension.Page, i);
                    pages.Add(new ImgXPage(image, Colors(file, image, i)));
                }
            }
        }

        /// <summary>Colour count of a page: 2, 256 or 16777216. libgdiplus decodes every TIFF to 32 bits, so TIFF pages are asked through LibTiff.</summary>
        private static int Colors(byte[] file, Image image, int frame)
        {
            int bits = Image.GetPixelFormatSize(image.PixelFormat);
            if (file.Length > 1 && file[0] == file[1] && (file[0] == 'I' || file[0] == 'M'))
                using (Tiff tif = Tiff.ClientOpen("", "r", new MemoryStream(file), new TiffStream()))
                {
                    tif.SetDirectory((short)frame);
                    bits = (tif.GetField(TiffTag.BITSPERSAMPLE)?[0].ToInt() ?? 1) * (tif.GetField(TiffTag.SAMPLESPERPIXEL)?[0].ToInt() ?? 1);
                }
            return bits == 1 ? 2 : bits <= 8 ? 256 : 16777216;
        }

        /// <summary>Resizes the current page; imgResizeConstrain fits it into Width x Height keeping its proportions.</summary>
        public void Resize(int Width, int Height = 0, ImgX_ResizeMethods ResizeMethod = ImgX_ResizeMethods.ixrmDefault, string UndoText = "")
        {
            ImgXPage page = pages[current];
            Bitmap old = page.Bitmap;
            double scale = Math.Min((double)Width / old.Width, Height > 0 ? (double)Height / old.Height : double.MaxValue);
            int w = Width, h = Height > 0 ? Height : (int)Math.Round(old.Height * scale);
            if (ResizeMethod == ImgX_ResizeMethods.imgResizeConstrain)
            {
                w = Math.Max(1, (int)Math.Round(old.Width * scale));
                h = Math.Max(1, (int)Math.Round(old.Height * scale));
            }
            page.Bitmap = new Bitmap(w, h, PixelFormat.Format24bppRgb);
            page.Bitmap.SetResolution(old.HorizontalResolution, old.VerticalResolution);
            using (Graphics g = Graphics.FromImage(page.Bitmap))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(old, 0, 0, w, h);
            }
            old.Dispose();
        }

        /// <summary>
        /// Writes the current page, or with MultiPage all pages, as TIFF. ImgXn_Tiff_G4 or 1 bit per
        /// pixel gives black/white (G4 compressed for ImgXn_Tiff_G4); 0 bits keeps black/white pages
        /// black/white and colour pages 24-bit colour. Other than G4, TIFCompression applies.
        /// </summary>
        public void ToFile(string FileName, ImgX_FileSaveTypes FileType, int BitsPerPixel = 0, bool MultiPage = false)
        {
            List<ImgXPage> write = MultiPage ? pages : pages.GetRange(current, 1);
            using (Tiff tif = Tiff.Open(FileName, "w"))
            {
                if (tif == null) throw new IOException("Cannot write " + FileName);
                for (int n = 0; n < write.Count; n++)
                {
                    ImgXPage page = write[n];
                    int w = page.Bitmap.Width, h = page.Bitmap.Height;
                    bool bw = FileType == ImgX_FileSaveTypes.ImgXn_Tiff_G4 || BitsPerPixel == 1 || (BitsPerPixel == 0 && page.colors <= 2);
                    tif.SetField(TiffTag.IMAGEWIDTH, w);
                    tif.SetField(TiffTag.IMAGELENGTH, h);
                    tif.SetField(TiffTag.BITSPERSAMPLE, bw ? 1 : 8);
                    tif.SetField(TiffTag.SAMPLESPERPIXEL, bw ? 1 : 3);
                    tif.SetField(TiffTag.PHOTOMETRIC, bw ? Photometric.MINISWHITE : Photometric.RGB);
                    tif.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                    tif.SetField(TiffTag.COMPRESSION, FileType == ImgX_FileSaveTypes.ImgXn_Tiff_G4 ? Compression.CCITTFAX4
                        : TIFCompression == ImgX_TIFCompressionTypes.imgTIFCompressionLZW ? Compression.LZW
                        : TIFCompression == ImgX_TIFCompressionTypes.ImgXc_TIF_Packbits ? Compression.PACKBITS : Compression.NONE);
                    tif.SetField(TiffTag.ROWSPERSTRIP, h);
                    tif.SetField(TiffTag.XRESOLUTION, page.Bitmap.HorizontalResolution);
                    tif.SetField(TiffTag.YRESOLUTION, page.Bitmap.VerticalResolution);
                    tif.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
                    if (write.Count > 1)
                    {
                        tif.SetField(TiffTag.SUBFILETYPE, BitMiracle.LibTiff.Classic.FileType.PAGE);
                        tif.SetField(TiffTag.PAGENUMBER, n, write.Count);
                    }
                    byte[] rgb = ImgXPage.Pixels(page.Bitmap);
                    byte[] line = new byte[bw ? (w + 7) / 8 : w * 3];
                    for (int y = 0; y < h; y++)
                    {
                        if (bw)
                        {
                            Array.Clear(line, 0, line.Length);
                            for (int x = 0; x < w; x++)
                                if (ImgXPage.IsBlack(rgb, (y * w + x) * 3)) line[x >> 3] |= (byte)(0x80 >> (x & 7));
                        }
                        else
                            Buffer.BlockCopy(rgb, y * w * 3, line, 0, line.Length);
                        tif.WriteScanline(line, y);
                    }
                    tif.WriteDirectory();
                }
            }
        }
    }
}

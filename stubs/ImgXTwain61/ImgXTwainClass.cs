/*
 * Stand-in for the TWAIN scanner component (COM, interop assembly TORDEREL.Interop.ImgXTwain61),
 * a device that does not exist here. It "scans" the image files (tif, tiff, png, jpg, jpeg, bmp,
 * gif) of one folder, in order of their names, every page of a file being one scanned page. The
 * folder is set by the environment variable IXVORO_SCANNER_DIR, default: the folder "scanner" in
 * the program's folder (run/scanner). Acquire raises ImageAcquired per page, then AcquireFinished;
 * TwainError when the scanner is not open or the folder holds nothing to scan. With the feeder off
 * (flatbed) only the first page is scanned; CloseTwain during a scan ends it, as with a device: no
 * further page is delivered. Black/white pages are thresholded, the resolution set
 * is stored as the pages' dpi (no resampling). Members: those the scan form calls.
 */
using System;
using System.IO;
using System.Linq;
using ImgX6;

namespace TORDEREL.Interop.ImgXTwain61
{
    public delegate void __ImgXTwain_AcquireCanceledEventHandler();
    public delegate void __ImgXTwain_AcquireFinishedEventHandler();
    public delegate void __ImgXTwain_CanCloseTwainEventHandler();
    public delegate void __ImgXTwain_ImageAcquiredEventHandler(ref ImgX_Image Image);
    public delegate void __ImgXTwain_TwainErrorEventHandler(int erNum, string erSource, string Description);

    public enum ImgXTwain_PixelTypes { ImgXTwain_PT_BW = 0, ImgXTwain_PT_RGB = 2 }
    public enum ImgXTwain_DuplexCapability { ImgXTwain_DC_NODUPLEX = 0 }
    public enum ImgXTwain_Capabilities { ImgXTwain_CAP_FEEDERENABLED = 0x1002 }

    public interface ImgXTwain_Sources
    {
        int count { get; }
    }

    public class ImgXTwainClass : ImgXTwain_Sources
    {
        private static readonly string[] imageTypes = { ".tif", ".tiff", ".png", ".jpg", ".jpeg", ".bmp", ".gif" };
        private bool open;

        public event __ImgXTwain_ImageAcquiredEventHandler ImageAcquired;
        public event __ImgXTwain_AcquireCanceledEventHandler AcquireCanceled;
        public event __ImgXTwain_TwainErrorEventHandler TwainError;
        public event __ImgXTwain_CanCloseTwainEventHandler CanCloseTwain;
        public event __ImgXTwain_AcquireFinishedEventHandler AcquireFinished;

        public bool FeederEnabled { get; set; } = true;
        public ImgXTwain_PixelTypes PixelType { get; set; }
        public int Resolution { get; set; }
        public bool DuplexEnabled { get; set; }
        /// <summary>A folder has no back sides.</summary>
        public ImgXTwain_DuplexCapability DuplexSupport => ImgXTwain_DuplexCapability.ImgXTwain_DC_NODUPLEX;

        private static string Folder => Environment.GetEnvironmentVariable("IXVORO_SCANNER_DIR") is string dir && dir.Length > 0
            ? dir : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "scanner");

        /// <summary>The one source, the folder, while it exists.</summary>
        public ImgXTwain_Sources Sources => this;
        public int count => Directory.Exists(Folder) ? 1 : 0;
        public string CurrentSource => open ? "Ordner-Scanner " + Folder : "";

        public bool OpenTwain(int hWnd) => open = Directory.Exists(Folder);
        public void CloseTwain() => open = false;
        public void SelectSource(int hWnd = 0) { }
        public bool QuerySupport(ImgXTwain_Capabilities capID) => capID == ImgXTwain_Capabilities.ImgXTwain_CAP_FEEDERENABLED;

        public int GetResolutionValues(ref int[] resArray)
        {
            resArray = new[] { 75, 100, 150, 200, 240, 300, 400, 600 };
            return resArray.Length;
        }

        /// <summary>Scans synchronously on the calling thread; no driver dialog to hide or show.</summary>
        public void Acquire(bool HideInterface = false, int hWnd = 0)
        {
            string[] files = open ? Directory.GetFiles(Folder).Where(f => imageTypes.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .OrderBy(f => Path.GetFileName(f), StringComparer.Ordinal).ToArray() : new string[0];
            if (!open || files.Length == 0)
            {
                TwainError?.Invoke(open ? -1 : -2147220681, "ImgXTwain", open ? "Keine Vorlage im Scanner: " + Folder : "TWAIN ist nicht geöffnet");
                return;
            }
            int pages = 0;
            foreach (string file in files)
            {
                ImgX document = new ImgXClass();
                document.Import.FromFile(file, 0, "");
                for (int i = 0; i < document.Images.Count && open && (FeederEnabled || pages == 0); i++, pages++)
                {
                    ImgX_Image page = document.Images[i];
                    page.set_ImageType("", PixelType == ImgXTwain_PixelTypes.ImgXTwain_PT_BW ? ImgX_ImageTypes.imgSTDBlackAndWhite : ImgX_ImageTypes.imgSTDRGB);
                    if (Resolution > 0) ((ImgXPage)page).Bitmap.SetResolution(Resolution, Resolution);
                    ImageAcquired?.Invoke(ref page);
                }
                document.Images.Clear("");
            }
            AcquireFinished?.Invoke();
        }
    }
}

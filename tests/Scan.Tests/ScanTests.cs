using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BitMiracle.LibTiff.Classic;
using TORDEREL.IXVORO.Contracts;
using Tests.Shared;
using Xunit;

namespace Scan.Tests
{
    /// <summary>
    /// Message boxes of the scan path, recorded instead of shown (a modal box would block the run).
    /// Put into Common's MessageSingleton, through which the scan code shows its boxes.
    /// </summary>
    public class Meldungen : IMyMessageBox
    {
        public readonly List<string> Texte = new List<string>();
        private DialogResult Merke(string text) { lock (Texte) Texte.Add(text); return DialogResult.OK; }
        public DialogResult ShowErrorBox(string text) => Merke(text);
        public DialogResult ShowErrorBox(string text, string header) => Merke(text);
        public DialogResult ShowWarningBox(string text, string header) => Merke(text);
        public DialogResult ShowWarningBox(string text) => Merke(text);
        public DialogResult ShowYesNoAbfrageBox(string text) => Merke(text);
        public DialogResult ShowYesNoCancelAbfrageBox(string text) => Merke(text);
        public DialogResult ShowYesNoAbfrageBox(uint id, IWin32Window owner, string text, bool bTimeout, bool bSaveAnswer) => Merke(text);
        public DialogResult ShowErrorBox(uint id, IWin32Window owner, string text, bool bTimeout, bool bSaveAnswer) => Merke(text);
        public DialogResult ShowWarningBox(uint id, IWin32Window owner, string text, bool bTimeout, bool bSaveAnswer) => Merke(text);
    }

    /// <summary>
    /// Loads Logging, Common and DMS.Scanning from the run folder as Scan.exe does, with the user
    /// folders in a temp folder and Einstellungen.xml saying not to open the tray after a scan.
    /// </summary>
    public class ScanFolder : ProgramFolder
    {
        public readonly Meldungen Meldungen = new Meldungen();

        public ScanFolder() : base("Scan.Tests")
        {
            string run = Run;
            // the parts' own references (TORDEREL.DMS, ImgX6, ...) come from the run folder, as for Scan.exe
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                string file = Path.Combine(run, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
            User();
            Load(run, "TORDEREL.IXVORO.Logging.dll", "TORDEREL.IXVORO.Common.dll", "TORDEREL.DMS.Scanning.dll");
            AppDomain.CurrentDomain.GetAssemblies().First(a => a.GetName().Name == "TORDEREL.IXVORO.Common")
                .GetType("TORDEREL.IXVORO.MessageSingleton").GetField("message", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Meldungen);
            EinstellungObject einstellung = new EinstellungObject();
            einstellung.bScanDokumentenkorbVerknuepfung = false;
            ObjectXMLSerializer.Save(einstellung, Get<IMyComponent>().getDataDir() + Constanten.EINSTELLUNGSDATA);
        }

        /// <summary>A scanner folder holding the given pages (p1.png, p2.jpg, p3.tif, p4.png, ...; JPEG and TIFF without a resolution).</summary>
        public string Scanner(params Color[] seiten)
        {
            string dir = Path.Combine(Temp, "scanner-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            for (int i = 0; i < seiten.Length; i++)
                using (Bitmap bmp = new Bitmap(200, 280))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.Clear(Color.White);
                        using (Brush b = new SolidBrush(seiten[i])) g.FillRectangle(b, 20, 20, 160, 120);
                    }
                    bmp.Save(Path.Combine(dir, "p" + (i + 1) + new[] { ".png", ".jpg", ".tif" }[i % 3]), new[] { ImageFormat.Png, ImageFormat.Jpeg, ImageFormat.Tiff }[i % 3]);
                }
            return dir;
        }

        /// <summary>
        /// IBelegtransferScanning.DesktopScan as Scan.exe with five arguments calls it (options into
        /// the registry value Scan first), on a window thread of its own; false if it did not end.
        /// </summary>
        public bool DesktopScan(string scanner, string optionen, string belegtyp)
        {
            Environment.SetEnvironmentVariable("IXVORO_SCANNER_DIR", scanner);
            Get<IMyRegistry>().WriteUserSubkey("Scan", optionen);
            Exception fehler = null;
            Thread t = new Thread(() =>
            {
                try { Get<IBelegtransferScanning>().DesktopScan(null, "1001", "20", belegtyp, "Scan"); }
                catch (Exception e) { fehler = e; }
            });
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            bool beendet = t.Join(TimeSpan.FromSeconds(60));
            if (fehler != null) throw fehler;
            return beendet;
        }

        public string Ziel(string belegtyp) => Get<IMyComponent>().getScanDir("", "1001", "20", "", belegtyp);
    }

    /// <summary>
    /// The test classes of the scan module share one ScanFolder and run one after another: the
    /// parts are loaded once per process and keep the folders of the first load.
    /// </summary>
    [CollectionDefinition("Scan")]
    public class ScanCollection : ICollectionFixture<ScanFolder> { }

    [Collection("Scan")]
    public class ScanTests
    {
        private readonly ScanFolder scan;

        public ScanTests(ScanFolder scan)
        {
            this.scan = scan;
        }

        /// <summary>Pages per file and bits per pixel of each page, in file name order.</summary>
        private static List<int[]> Tiffs(string dir)
        {
            List<int[]> result = new List<int[]>();
            foreach (string file in Directory.GetFiles(dir, "*.tif").OrderBy(f => f))
                using (Tiff tif = Tiff.Open(file, "r"))
                {
                    List<int> bits = new List<int>();
                    do bits.Add(tif.GetField(TiffTag.BITSPERSAMPLE)[0].ToInt() * tif.GetField(TiffTag.SAMPLESPERPIXEL)[0].ToInt());
                    while (tif.ReadDirectory());
                    result.Add(bits.ToArray());
                }
            return result;
        }

        [Fact]
        public void DesktopScan_writes_one_black_white_tiff_per_page_into_the_stack_folder()
        {
            Assert.True(scan.DesktopScan(scan.Scanner(Color.Black, Color.Red, Color.Blue), "0010000", "Rechnung"));
            string ziel = scan.Ziel("Rechnung");
            Assert.EndsWith(@"\1001-20\Rechnung\", ziel);
            Assert.True(Directory.Exists(ziel), string.Join("|", scan.Meldungen.Texte));
            List<int[]> tiffs = Tiffs(ziel);
            Assert.Equal(3, tiffs.Count);
            Assert.All(tiffs, t => Assert.Equal(new[] { 1 }, t));
        }

        [Fact]
        public void DesktopScan_with_stapling_writes_one_tiff_of_all_pages()
        {
            Assert.True(scan.DesktopScan(scan.Scanner(Color.Black, Color.Red, Color.Blue), "0010100", "Kasse"));
            List<int[]> tiffs = Tiffs(scan.Ziel("Kasse"));
            Assert.Single(tiffs);
            Assert.Equal(new[] { 1, 1, 1 }, tiffs[0]);
        }

        [Fact]
        public void DesktopScan_in_colour_keeps_the_pages_in_colour()
        {
            Assert.True(scan.DesktopScan(scan.Scanner(Color.Red, Color.Green, Color.Blue), "0110000", "Farbe"));
            List<int[]> tiffs = Tiffs(scan.Ziel("Farbe"));
            Assert.Equal(3, tiffs.Count);
            Assert.All(tiffs, t => Assert.Equal(new[] { 24 }, t));
        }

        [Fact]
        public void DesktopScan_with_an_empty_scanner_ends_in_the_error_path()
        {
            // the tray would open after a finished scan (no settings file); an aborted one skips it
            string einstellungen = scan.Get<IMyComponent>().getDataDir() + Constanten.EINSTELLUNGSDATA;
            File.Delete(einstellungen);
            scan.Meldungen.Texte.Clear();
            try
            {
                Assert.True(scan.DesktopScan(scan.Scanner(), "0010000", "Leer"), "no abort: the tray opened");
            }
            finally
            {
                ObjectXMLSerializer.Save(new EinstellungObject { bScanDokumentenkorbVerknuepfung = false }, einstellungen);
            }
            Assert.Empty(scan.Meldungen.Texte);
            string ziel = scan.Ziel("Leer");
            Assert.False(Directory.Exists(ziel) && Directory.GetFiles(ziel).Length > 0);
        }

        [Fact]
        public void DesktopScan_without_a_scanner_folder_ends_in_the_error_path()
        {
            scan.Meldungen.Texte.Clear();
            Assert.True(scan.DesktopScan(Path.Combine(scan.Temp, "kein-scanner"), "0010000", "Ohne"));
            // no scanner, so no resolution read: OK's start fails on the empty dpi box, the form reports it
            Assert.Equal(new[] { "Input string was not in a correct format." }, scan.Meldungen.Texte);
            Assert.False(Directory.Exists(scan.Ziel("Ohne")));
        }
    }
}

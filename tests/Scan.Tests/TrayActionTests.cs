using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BitMiracle.LibTiff.Classic;
using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;
using Tests.Shared;
using Xunit;


namespace Scan.Tests
{
    /// <summary>
    /// The tray's actions, run in an application domain of their own over a temp copy of the run
    /// folder (its own service provider and IXVORO.INI, apart from the other fixtures): the
    /// program's parts loaded as Scan.exe loads them, message boxes recorded.
    /// </summary>
    public class Aktionen : MarshalByRefObject
    {
        /// <summary>
        /// Set by Laden and read by Neu and Ablegen, so Laden must run before any action that
        /// creates a form or moves a file.
        /// </summary>
        private Assembly dms;

        public void Laden()
        {
            // Loads the assemblies from this domain's base folder, which is Prog, so the service
            // provider here reads Prog's IXVORO.INI.
            ProgramFolder.Load(AppDomain.CurrentDomain.BaseDirectory, "TORDEREL.IXVORO.Logging.dll", "TORDEREL.IXVORO.Common.dll", "TORDEREL.DMS.Scanning.dll", "TORDEREL.IXVORO.Http.dll");
            // Has to come after the load, since First throws when TORDEREL.IXVORO.Common is not
            // yet among the domain's assemblies. The static private field message of
            // MessageSingleton is replaced with a Meldungen instance.
            AppDomain.CurrentDomain.GetAssemblies().First(a => a.GetName().Name == "TORDEREL.IXVORO.Common")
                .GetType("TORDEREL.IXVORO.MessageSingleton").GetField("message", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new Meldungen());
            dms = AppDomain.CurrentDomain.GetAssemblies().First(a => a.GetName().Name == "TORDEREL.DMS.Scanning");
        }

        /// <summary>
        /// Asks the service for the scan folder with empty strings as its first and fourth
        /// arguments. The tests append file names straight to the result ("b1.tif"), so they depend
        /// on it ending in a separator.
        /// </summary>
        public string ScanDir(string berater, string mandant, string typ) =>
            ((IMyComponent)MyServiceProvider.getInstance().GetService(typeof(IMyComponent))).getScanDir("", berater, mandant, "", typ);

        /// <summary>
        /// Looks the type up in the Scanning assembly by its full name and creates it with its
        /// parameterless constructor.
        /// </summary>
        private object Neu(string typ) => Activator.CreateInstance(dms.GetType(typ));

        /// <summary>
        /// Looks up public or non-public instance methods by name only, so a method with overloads
        /// under that name would not be resolved here.
        /// </summary>
        private static object Rufe(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        /// <summary>
        /// Passes the field's current object to the action, so a control can be set while the form
        /// holds on to it.
        /// </summary>
        private static void Setze(object o, string feld, Action<object> was) =>
            was(o.GetType().GetField(feld, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o));

        /// <summary>
        /// BindAll takes an ArrayList of paths. The merge test finds both pages in the first file
        /// afterwards.
        /// </summary>
        public void Binden(string[] dateien) => Rufe(Neu("TORDEREL.DMS.Scanning.Imaging"), "BindAll", new ArrayList(dateien));

        /// <summary>
        /// The ArrayList of part paths becomes a string array so that it can be returned across the
        /// domain boundary.
        /// </summary>
        public string[] Trennen(string datei) => ((ArrayList)Rufe(Neu("TORDEREL.DMS.Scanning.Imaging"), "Unbind", datei)).Cast<string>().ToArray();

        /// <summary>
        /// MoveFile is static and is invoked with a null target. The move test checks that the .idt
        /// goes along and that the thumb folder's copy is removed.
        /// </summary>
        public void Ablegen(string datei, string zielDir) =>
            dms.GetType("TORDEREL.IXVORO.Base.IxvoroBase").GetMethod("MoveFile").Invoke(null, new object[] { datei, zielDir });

        /// <summary>
        /// The tray's Ablegen dialog for a client whose saved document types are an empty list,
        /// closed once shown: whether InitDialog showed it, then the types it listed.
        /// </summary>
        public string[] AblegenDialog(string berater, string mandant)
        {
            ((IMyComponent)MyServiceProvider.getInstance().GetService(typeof(IMyComponent))).SaveBelegtypen(berater, mandant, new TOBelegtyp[0]);
            // The client's saved types are set to an empty array first, so the dialog has to come
            // up without any stored types.
            using (Form f = (Form)Neu("TORDEREL.DMS.Scanning.frmAblegen"))
            using (Timer t = new Timer { Interval = 300 })
            {
                // Tick runs on the message loop, so the form closes about 300 ms in only if
                // InitDialog pumps messages while it shows the dialog, which lets the call return.
                t.Tick += (s, e) => f.Close();
                t.Start();
                // Arguments, in order: null, the title "Ablegen", the adviser, the client.
                bool gezeigt = (bool)Rufe(f, "InitDialog", null, "Ablegen", berater, mandant);
                ListBox liste = (ListBox)f.GetType().GetField("lstBelegtypen", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                // The result begins with InitDialog's bool as text ("True" or "False") and
                // continues with the list box's items, for example {"True", "ohne Belegtyp"}.
                return new[] { gezeigt.ToString() }.Concat(liste.Items.Cast<object>().Select(o => o.ToString())).ToArray();
            }
        }

        /// <summary>BelegExport2 as the tray fills it, "Quelldateien löschen" ticked, Exportieren.</summary>
        public void Exportieren(string quellDir, string[] namen, string zielDir)
        {
            using (Form f = (Form)Neu("TORDEREL.DMS.Scanning.BelegExport2"))
            {
                // Fills the form as the tray does, with the fixed adviser "1001", client "20", a
                // title, the source folder and the file names.
                Rufe(f, "Init", "1001", "20", "Export", quellDir, namen);
                // Target folder and the delete-sources box are set after Init, so that Init's own
                // values do not overwrite them.
                Setze(f, "txtZielVerzeichnis", t => ((TextBox)t).Text = zielDir);
                Setze(f, "chkDeleteQuelle", c => ((CheckBox)c).Checked = true);
                // The click handler is called directly, with a null sender.
                Rufe(f, "btnExportieren_Click", null, EventArgs.Empty);
            }
        }

        public void Importieren(string quelle, string zielDir)
        {
            using (Form f = (Form)Neu("TORDEREL.DMS.Scanning.BelegImport"))
            {
                // Here the target scan folder comes before the source folder, the reverse of the
                // order Exportieren passes its folders in.
                Rufe(f, "Init", "1001", "20", "Import", zielDir, quelle);
                Rufe(f, "Importieren");
            }
        }

        /// <summary>The send dialog with only the stack of the given folder ticked, Senden.</summary>
        public bool Senden(string stapelDir)
        {
            using (Form f = (Form)Neu("TORDEREL.DMS.Scanning.ScanDirectoryViewForm"))
            {
                // The stack list is filled by initDialog, so it has to run before the items are
                // ticked.
                Rufe(f, "initDialog", true);
                Setze(f, "lstStapel", l =>
                {
                    // Ticks exactly one item. Both paths are made full, the given folder's
                    // backslashes become '/', and trailing '/' are trimmed, so
                    // "…/Rechnungseingang/" matches "…/Rechnungseingang".
                    foreach (ListViewItem lvi in ((ListView)l).Items)
                        lvi.Checked = Path.GetFullPath((string)lvi.Tag).TrimEnd('/') == Path.GetFullPath(stapelDir.Replace('\\', '/')).TrimEnd('/');
                });
                Rufe(f, "Senden");
                // The public field bAbbrechen is read after Senden. The send test expects false.
                return (bool)f.GetType().GetField("bAbbrechen").GetValue(f);
            }
        }
    }

    public class AktionenUmgebung : ProgramFolder
    {
        public readonly string Store;
        public readonly Aktionen Aktionen;
        private readonly StandIn server;
        private readonly AppDomain domain;

        public AktionenUmgebung() : base("TrayActionTests")
        {
            // The resolver below captures this path once, so the root is not searched again on
            // each resolve.
            string run = Run;
            // the collection's parts in this domain, loaded before the second domain starts (loaded
            // after it, their services were not found)
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                // Resolves only names that have a matching .dll in the run folder. Any other name
                // gets null, and the load fails as it would without the handler.
                string file = Path.Combine(run, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
            Load(run, "TORDEREL.IXVORO.Logging.dll", "TORDEREL.IXVORO.Common.dll", "TORDEREL.DMS.Scanning.dll");
            // The server's store sits under Temp, so base.Dispose deletes it along with everything
            // else.
            Store = Path.Combine(Temp, "store");
            // Copies the run folder to Prog. WriteIni then writes the INI there, not in run/.
            Copy();

            // Needs Prog to exist already, since WriteIni writes into that folder.
            server = new StandIn(run, Store);
            server.WriteIni(Prog);
            // These values are saved before User() overwrites them, so they can be set back once
            // the domain has loaded.
            string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), data = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            User();

            // With Prog as its base, the new domain loads its assemblies and its IXVORO.INI from
            // the copy.
            domain = AppDomain.CreateDomain("TrayActionTests", null, new AppDomainSetup { ApplicationBase = Prog });
            // Aktionen derives from MarshalByRefObject, so this is a proxy and each call on it
            // runs in the new domain.
            Aktionen = (Aktionen)domain.CreateInstanceFromAndUnwrap(typeof(Aktionen).Assembly.Location, typeof(Aktionen).FullName);
            Aktionen.Laden();
            // the user folders are taken at the load; the other fixtures' stay as they were
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
        }

        public override void Dispose()
        {
            // Teardown reverses setup: the domain is unloaded first, then the server process is
            // killed, and only then does the base class delete Temp.
            AppDomain.Unload(domain);
            server.Dispose();
            base.Dispose();
        }
    }

    /// <summary>
    /// Tests in the same xUnit collection do not run in parallel, so these share the scan folders
    /// with the other "Scan" tests one at a time.
    /// </summary>
    [Collection("Scan")]
    public class TrayActionTests : IClassFixture<AktionenUmgebung>
    {
        private readonly AktionenUmgebung u;

        public TrayActionTests(AktionenUmgebung u)
        {
            this.u = u;
        }

        /// <summary>A stack folder of the scan folder holding single-page TIFFs b1.tif, b2.tif, ...</summary>
        private string Stapel(string berater, string mandant, string typ, int anzahl)
        {
            // The folder comes from the second domain's service, so it follows that domain's
            // configuration.
            string dir = u.Aktionen.ScanDir(berater, mandant, typ);
            Directory.CreateDirectory(dir);
            // Files are named b1.tif … bN.tif and are built by plain concatenation, which relies
            // on dir ending in a separator.
            for (int i = 1; i <= anzahl; i++)
                using (Tiff tif = Tiff.Open(dir + "b" + i + ".tif", "w"))
                {
                    tif.SetField(TiffTag.IMAGEWIDTH, 120);
                    tif.SetField(TiffTag.IMAGELENGTH, 160);
                    tif.SetField(TiffTag.BITSPERSAMPLE, 8);
                    tif.SetField(TiffTag.SAMPLESPERPIXEL, 3);
                    tif.SetField(TiffTag.PHOTOMETRIC, Photometric.RGB);
                    tif.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                    tif.SetField(TiffTag.ROWSPERSTRIP, 160);
                    tif.SetField(TiffTag.XRESOLUTION, 200.0);
                    tif.SetField(TiffTag.YRESOLUTION, 200.0);
                    tif.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
                    // One row of 120 RGB pixels takes 120 × 3 = 360 bytes. Each file is filled
                    // with a single grey value: 60 for b1, 120 for b2.
                    byte[] zeile = Enumerable.Repeat((byte)(i * 60), 360).ToArray();
                    for (int y = 0; y < 160; y++) tif.WriteScanline(zeile, y);
                }
            return dir;
        }

        private static int Seiten(string file)
        {
            // NumberOfDirectories counts the TIFF's pages.
            using (Tiff tif = Tiff.Open(file, "r")) return tif.NumberOfDirectories();
        }

        [Fact]
        public void Merge_gives_one_two_page_tiff_and_split_gives_two_again()
        {
            string dir = Stapel("1001", "20", "Binden", 2);
            u.Aktionen.Binden(new[] { dir + "b1.tif", dir + "b2.tif" });
            // After the merge, b1.tif holds both pages.
            Assert.Equal(2, Seiten(dir + "b1.tif"));

            string[] teile = u.Aktionen.Trennen(dir + "b1.tif");
            Assert.Equal(2, teile.Length);
            Assert.All(teile, t => Assert.Equal(1, Seiten(t)));
        }

        [Fact]
        public void Move_to_another_clients_folder_takes_the_idt_along_and_drops_the_thumbnail()
        {
            // The target belongs to client 21 of the same adviser.
            string dir = Stapel("1001", "20", "Ablegen", 1), ziel = u.Aktionen.ScanDir("1001", "21", "Ablegen");
            File.WriteAllText(dir + "b1.tif.idt", "<index/>");
            Directory.CreateDirectory(dir + "thumb");
            File.WriteAllText(dir + "thumb\\b1.tif", "thumb");
            u.Aktionen.Ablegen(dir + "b1.tif", ziel);
            Assert.True(File.Exists(ziel + "b1.tif"));
            Assert.True(File.Exists(ziel + "b1.tif.idt"));
            // Searches the subfolders as well, so the thumbnail in thumb/ has to be gone too.
            Assert.Empty(Directory.GetFiles(dir, "*", SearchOption.AllDirectories));
        }

        [Fact]
        public void The_move_dialog_opens_for_a_client_without_document_types()
        {
            // The first element is InitDialog's result and the second the only listed type.
            Assert.Equal(new[] { "True", "ohne Belegtyp" }, u.Aktionen.AblegenDialog("1001", "22"));
        }

        [Fact]
        public void Export_with_delete_sources_leaves_the_source_folder_empty()
        {
            string dir = Stapel("1001", "20", "Export", 2), ziel = Path.Combine(u.Temp, "export");
            File.WriteAllText(dir + "b1.tif.idt", "<index/>");
            Directory.CreateDirectory(dir + "thumb");
            File.WriteAllText(dir + "thumb\\b1.tif", "thumb");
            u.Aktionen.Exportieren(dir, new[] { "b1.tif", "b2.tif" }, ziel);
            // The target holds exactly the two TIFFs. The .idt and the thumbnail are not exported.
            Assert.Equal(new[] { "b1.tif", "b2.tif" }, Directory.GetFiles(ziel).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Empty(Directory.GetFiles(dir, "*", SearchOption.AllDirectories));
        }

        [Fact]
        public void Import_copies_a_folders_receipts_in()
        {
            string quelle = Path.Combine(u.Temp, "import"), ziel = u.Aktionen.ScanDir("1001", "20", "Import");
            Directory.CreateDirectory(quelle);
            // These files only start like a little-endian TIFF header. The test checks names, not
            // images.
            File.WriteAllText(Path.Combine(quelle, "x1.tif"), "II*");
            File.WriteAllText(Path.Combine(quelle, "x2.tif"), "II*");
            u.Aktionen.Importieren(quelle, ziel);
            // named as the stack names its scans, so that later scans sort after them
            Assert.Equal(2, Directory.GetFiles(ziel).Count(f => System.Text.RegularExpressions.Regex.IsMatch(Path.GetFileName(f), @"^\d{8}_\d{9}\.tif$")));
        }

        [Fact]
        public void Sending_a_scan_folder_of_two_receipts_reaches_the_server()
        {
            string dir = Stapel("12345", "1", "Rechnungseingang", 2);
            // false means the send was not cancelled.
            Assert.False(u.Aktionen.Senden(dir));
            string[] felder = Directory.GetFiles(u.Store, "*.fields.txt").Select(File.ReadAllText).ToArray();
            Assert.Equal(2, felder.Length);
            // \r is removed so that both CRLF and LF fields files match.
            Assert.All(felder, f => Assert.Contains("BELEGTYP=Rechnungseingang\n", f.Replace("\r", "")));
        }
    }
}

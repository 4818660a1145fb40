using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using TORDEREL.IXVORO.Contracts;
using Tests.Shared;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// A program folder with the run folder's parts (a copy, so that its IXVORO.INI does not meet
    /// the other test projects' one in run/), loaded as BelegTransfer.exe loads them; the stand-in
    /// server started from run/ on a free port, IXVORO.INI pointing URL and URLWS at it; the
    /// smart-card stand-in reading the test certificate; the user folders in a temp folder.
    /// </summary>
    public class Programm : ProgramFolder
    {
        public readonly string Store, DataDir;
        private readonly StandIn server;

        public Programm() : base("App.Tests")
        {
            Store = Path.Combine(Temp, "store");
            Copy();

            server = new StandIn(Run, Store);

            User();
            server.WriteIni(Prog);
            Log(40);
            Load(Prog, "TORDEREL.IXVORO.Http.dll", "TORDEREL.IXVORO.Common.dll", "TORDEREL.IXVORO.Logging.dll", "TORDEREL.IXVORO.BatchUploadStarter.dll");
            DataDir = Get<IMyComponent>().getDataDir();
        }

        /// <summary>
        /// The exe's own start, in this process: its LoadDll calls find the parts already loaded.
        /// </summary>
        public int Main(params string[] args)
        {
            Assembly exe = Assembly.LoadFrom(Path.Combine(Prog, "TORDEREL.IXVORO.BelegTransfer.exe"));
            return (int)exe.GetType("TORDEREL.IXVORO.UPLOAD.IXVOROUploadApp").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
        }

        public override void Dispose()
        {
            server.Dispose();
            base.Dispose();
        }
    }

    /// <summary>
    /// One program folder for all test classes: its parts are loaded once per process.
    /// </summary>
    [CollectionDefinition("Programm")]
    public class ProgrammCollection : ICollectionFixture<Programm> { }

    [Collection("Programm")]
    public class AppTests : IDisposable
    {
        private readonly Programm run;
        // a folder below the user's documents, so the dialogs don't ask about it
        private readonly string belege = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "App.Tests-" + Guid.NewGuid().ToString("N"));

        public AppTests(Programm run)
        {
            this.run = run;
            Directory.CreateDirectory(belege);
            File.Delete(run.DataDir + "ListData2.xml");
        }

        public void Dispose()
        {
            Directory.Delete(belege, true);
        }

        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);
        }

        internal static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
        }

        static Type UploadType(string name)
        {
            return AppDomain.CurrentDomain.GetAssemblies().First(a => a.GetName().Name == "TORDEREL.IXVORO.BatchUploadStarter").GetType("TORDEREL.IXVORO.UPLOAD." + name);
        }

        /// <summary>
        /// Runs act on a window thread; every window it opens is handed to onForm once shown. Returns
        /// the titles of these windows.
        /// </summary>
        internal static List<string> OnWindowThread(Action act, Action<Form> onForm)
        {
            List<string> titles = new List<string>();
            Exception error = null;
            Thread t = new Thread(() =>
            {
                // windows of other threads are not this test's
                HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                timer.Interval = 300;
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f.Visible && seen.Add(f))
                        {
                            titles.Add(f.Text);
                            onForm(f);
                        }
                };
                timer.Start();
                try { act(); }
                catch (Exception e) { error = e; }
                timer.Stop();
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            Assert.True(t.Join(120000), "window thread hangs");
            if (error != null) throw new Exception("on the window thread", error);
            return titles;
        }

        [Fact]
        public void A_single_unknown_switch_is_refused_with_its_exit_code()
        {
            int rc = 0;
            List<string> titles = OnWindowThread(() => rc = run.Main("/x"), f => f.Close());
            Assert.Equal(2, rc); // ErrorEnum.eCantStartProgram
            Assert.Single(titles);
        }

        [Fact]
        public void A_row_added_through_the_edit_dialog_lands_in_ListData2_in_its_columns()
        {
            Form main = null;
            OnWindowThread(() =>
            {
                main = (Form)Activator.CreateInstance(UploadType("BeraterMandant"));
                Call(main, "InitDialog");
                Call(main, "btnHinzufuegen_Click", null, EventArgs.Empty);
            }, dlg =>
            {
                ((TextBox)Field(dlg, "txtBerater")).Text = "1001";
                ((TextBox)Field(dlg, "txtMandant")).Text = "20";
                ((TextBox)Field(dlg, "txtDirectory")).Text = belege;
                Call(dlg, "btnSchliessen_Click", null, EventArgs.Empty);
            });
            XmlDocument doc = new XmlDocument();
            doc.Load(run.DataDir + "ListData2.xml");
            XmlElement row = (XmlElement)doc.SelectSingleNode("/ListViewObject/AuftragsListe/AuftragsListe");
            Assert.Equal("true", row.GetAttribute("select"));
            Assert.Equal("1001", row.GetAttribute("berater"));
            Assert.Equal("20", row.GetAttribute("mandant"));
            Assert.Equal(belege, row.GetAttribute("verzeichnis"));
            Assert.Equal("ohne Belegtyp", row.GetAttribute("kategorie"));
            Assert.Matches("^[0-9]+$", row.GetAttribute("auftrag"));
            Assert.Equal("0", row.GetAttribute("jobxml"));
            Assert.Equal("0", row.GetAttribute("jobDetailXml"));
        }

        /// <summary>
        /// A closed modal dialog left undisposed is disposed by its finalizer, which lays it out
        /// again after its fonts were finalized: the exception ends the program at the next
        /// collection (each upload makes one). The test host ignores exceptions of finalizers, so
        /// the test looks at the dialog instead.
        /// </summary>
        [Fact]
        public void The_folder_dialog_is_disposed_once_closed()
        {
            Form dialog = null;
            // Übernehmen with the fields empty is refused with a box, answered; then Abbrechen
            OnWindowThread(() =>
            {
                Form main = (Form)Activator.CreateInstance(UploadType("BeraterMandant"));
                Call(main, "InitDialog");
                Call(main, "btnHinzufuegen_Click", null, EventArgs.Empty);
            }, f =>
            {
                if (f.GetType().Name != "BeraterMandantBearbeiten")
                    f.Close();
                else f.BeginInvoke(new Action(() => { Call(dialog = f, "btnSchliessen_Click", null, EventArgs.Empty); f.Close(); }));
            });
            Assert.True(dialog.IsDisposed);
        }

        [Fact]
        public void Applying_a_row_whose_mode_is_no_longer_offered_saves_it_in_the_plain_mode()
        {
            // the outgoing-invoice check mode, while that check is switched off (the default)
            File.Delete(run.DataDir + "ExtendedEinstellungen.xml");
            ListViewObject liste = new ListViewObject();
            liste.AuftragsListe.Add(new ListViewRow { select = true, berater = "1001", mandant = "20", verzeichnis = belege, kategorie = "Rechnungsausgang", auftrag = "4713", status = "",
                jobxml = Constanten.JOBXML_ERECHNUNG, jobDetailXml = Constanten.ERECHNUNG_RA_SIG_PRUEF });
            ObjectXMLSerializer.Save(liste, run.DataDir + Constanten.LISTEDATA);
            Exception fehler = null;
            OnWindowThread(() =>
            {
                Form main = (Form)Activator.CreateInstance(UploadType("BeraterMandant"));
                Call(main, "InitDialog");
                main.Show();
                ((ListView)Field(main, "lstVerzeichnisse")).Items[0].Selected = true;
                Call(main, "btnAendern_Click", null, EventArgs.Empty);
                main.Close();
            }, dlg =>
            {
                if (dlg.GetType().Name != "BeraterMandantBearbeiten") return; // the main window
                try { Call(dlg, "btnSchliessen_Click", null, EventArgs.Empty); }
                catch (Exception e) { fehler = e; dlg.Close(); }
            });
            Assert.Null(fehler);
            XmlDocument doc = new XmlDocument();
            doc.Load(run.DataDir + "ListData2.xml");
            XmlElement row = (XmlElement)doc.SelectSingleNode("/ListViewObject/AuftragsListe/AuftragsListe");
            Assert.Equal("0", row.GetAttribute("jobDetailXml"));
        }

        [Fact]
        public void Accepting_the_settings_writes_the_three_settings_files()
        {
            // the wait time of the extended settings stays as saved
            File.WriteAllText(run.DataDir + "Einstellungen.xml", "<Einstellungen><iWaitTimeReadOnly>77</iWaitTimeReadOnly><iWaittimeBelegZugang>9</iWaittimeBelegZugang></Einstellungen>");
            File.Delete(run.DataDir + "Proxy.xml");
            File.Delete(run.DataDir + "ExtendedEinstellungen.xml");
            OnWindowThread(() => run.Get<IProgrammStart>().ShowEinstellungen(null, true),
                dlg => Call(dlg, "btnUebernehmen_Click", null, EventArgs.Empty));
            XmlDocument doc = new XmlDocument();
            doc.Load(run.DataDir + "Einstellungen.xml");
            Assert.Equal("77", doc.SelectSingleNode("/Einstellungen/iWaitTimeReadOnly").InnerText);
            Assert.Equal("9", doc.SelectSingleNode("/Einstellungen/iWaittimeBelegZugang").InnerText);
            Assert.True(File.Exists(run.DataDir + "Proxy.xml"));
            doc.Load(run.DataDir + "ExtendedEinstellungen.xml");
            Assert.Equal("500000", doc.SelectSingleNode("//dateiUeberWachungsgroesse").InnerText);
        }
    
        [Fact]
        public void The_settings_take_a_default_proxy_on_the_standard_port_into_domain_and_port()
        {
            // the system's proxy, as without USEEMPTYPROXY; its address leaves the port 80 out
            IMyIxvoroTools ini = run.Get<IMyIxvoroTools>();
            IWebProxy vorher = WebRequest.DefaultWebProxy;
            File.Delete(run.DataDir + "Proxy.xml");
            ini.setIxvoroIniString("USEEMPTYPROXY", "", "1");
            WebRequest.DefaultWebProxy = new WebProxy("http://proxy.example:80/");
            string domain = null, port = null;
            try
            {
                OnWindowThread(() => run.Get<IProgrammStart>().ShowEinstellungen(null, true), dlg =>
                {
                    ((CheckBox)Field(dlg, "chkProxyEinstellungen")).Checked = true;
                    domain = ((TextBox)Field(dlg, "txtDomain")).Text;
                    port = ((TextBox)Field(dlg, "txtPort")).Text;
                    dlg.Close();
                });
            }
            finally
            {
                WebRequest.DefaultWebProxy = vorher;
                ini.setIxvoroIniString("USEEMPTYPROXY", "1", "1");
            }
            Assert.Equal("proxy.example", domain);
            Assert.Equal("80", port);
        }

        [Fact]
        public void Sending_a_ticked_row_uploads_its_folder_to_the_stand_in_server()
        {
            File.WriteAllText(Path.Combine(belege, "beleg1.pdf"), "%PDF-1.4 eins");
            ListViewObject liste = new ListViewObject();
            liste.AuftragsListe.Add(new ListViewRow { select = true, berater = "12345", mandant = "1", verzeichnis = belege, kategorie = "Rechnungseingang", auftrag = "4711", status = "" });
            liste.AuftragsListe.Add(new ListViewRow { select = false, berater = "12345", mandant = "8", verzeichnis = run.Temp, kategorie = "Rechnungseingang", auftrag = "4712", status = "" });
            ObjectXMLSerializer.Save(liste, run.DataDir + Constanten.LISTEDATA);
            OnWindowThread(() =>
            {
                Form main = (Form)Activator.CreateInstance(UploadType("BeraterMandant"));
                Call(main, "InitDialog");
                Call(main, "btnSenden_Click", null, EventArgs.Empty);
            }, f => { if (f.GetType() != typeof(Form)) f.Close(); }); // message boxes; the progress window stays
            string[] felder = Directory.GetFiles(run.Store, "*.fields.txt").Select(f => File.ReadAllText(f).Replace("\r", "")).ToArray();
            string feld = Assert.Single(felder);
            Assert.Contains("BERATER=12345\n", feld);
            Assert.Contains("MANDANT=1\n", feld);
            Assert.Contains("BELEGTYP=Rechnungseingang\n", feld);
        }
    }
}

/*
 * Tests the upload, transfer and archive web-service libraries against a local HTTP server through
 * a `Programm` fixture. The fixture copies the run folder, starts the server writing into `Store`,
 * writes the INI with the server's addresses, configures logging, loads three libraries and then
 * stores settings and a remembered message answer. The upload tests call `IUpload.StartDirUpload`
 * with `/t`, which returns after the progress window ends. They then check the server's
 * `*.fields.txt` records, the protocol lines and where the source files went. The other tests
 * query the archive service directly, through a redirecting front server, or at a port nobody
 * serves.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;
using Tests.Shared;
using Xunit;

namespace Http.Tests
{
    /// <summary>
    /// A program folder with the run folder's libraries (a copy, so that its IXVORO.INI does not
    /// meet the other test projects' one in run/), loaded as the programs do; the stand-in server
    /// started from run/ on a free port; IXVORO.INI pointing URL and URLWS at it; the smart-card
    /// stand-in reading the test certificate; Einstellungen.xml moving sent sources to a folder.
    /// </summary>
    public class Programm : ProgramFolder
    {
        /// <summary>
        /// `Store` receives the server's records, `Moved` the sent sources, and `DataDir` is the
        /// component's data folder, known only after the libraries are loaded.
        /// </summary>
        public readonly string Store, Moved, DataDir;
        private readonly StandIn server;

        public Programm() : base("Http.Tests")
        {
            Store = Path.Combine(Temp, "store");
            Moved = Path.Combine(Temp, "moved");
            Copy();
            Directory.CreateDirectory(Moved);

            // Started before `WriteIni`, which writes this server's addresses into the INI.
            server = new StandIn(Run, Store);

            User();
            server.WriteIni(Prog);
            Log(40);
            Load(Prog, "TORDEREL.IXVORO.Common.dll", "TORDEREL.IXVORO.Logging.dll", "TORDEREL.IXVORO.Http.dll");

            // Needs the loaded Common library, so it comes after `Load`.
            DataDir = Get<IMyComponent>().getDataDir();
            // The settings move sent sources into `Moved`, which the first upload test checks.
            ObjectXMLSerializer.Save(new EinstellungObject { iTodoWithQuellPfad = Constanten.QUELLFILE_VERSCHIEBEN, moveQuellPfad = Moved },
                DataDir + Constanten.EINSTELLUNGSDATA);
            // the user's remembered answer to the rejected-upload box (the same stream format
            // the message box library writes), read in as the program does
            File.WriteAllText(DataDir + Constanten.MESSAGE_RESPONSE_FILE,
                "<MessageResponses><Response Id=\"" + Constanten.MESSAGE_ID_HINWEIS_DATEN_SENDEN + "\">OK</Response></MessageResponses>");
            // Read in before any test uploads, so the rejected-upload test meets the saved `OK`
            // answer.
            Get<IMyIxvoroTools>().ReadMessageResponse();
        }

        public override void Dispose()
        {
            // The server ends before the base teardown.
            server.Dispose();
            base.Dispose();
        }
    }

    public class HttpTests : IClassFixture<Programm>
    {
        private readonly Programm p;

        public HttpTests(Programm p)
        {
            this.p = p;
        }

        /// <summary>
        /// Creates a folder named after the test with two PDFs, `&lt;name&gt;1.pdf` and
        /// `&lt;name&gt;2.pdf`; the later file patterns rely on these names.
        /// </summary>
        private string Belege(string name)
        {
            string dir = Path.Combine(p.Temp, name);
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, name + "1.pdf"), "%PDF-1.4 eins");
            File.WriteAllText(Path.Combine(dir, name + "2.pdf"), "%PDF-1.4 zwei");
            return dir;
        }

        private string[] Protokoll(string mandant, string auftrag)
        {
            // Read as plain lines, so the asserts search for text fragments.
            return File.ReadAllLines(p.Get<IMyProtokoll>().GetProtokollFileName("12345", mandant, auftrag));
        }

        [Fact]
        public void Folder_upload_reaches_the_server_and_moves_the_sources()
        {
            string dir = Belege("ok");
            // "/t" as the scheduler task: returns when the progress window is ended by the worker
            Assert.True(p.Get<IUpload>().StartDirUpload("Test", dir, "/t", "12345", "1", "A1", "Rechnungseingang", "S", "K", 0, 0, 0, 2, false));

            // `?` matches the 1 and the 2, picking exactly this test's two uploads out of the
            // shared store.
            string[] felder = Directory.GetFiles(p.Store, "*_ok?.pdf.fields.txt").Select(File.ReadAllText).ToArray();
            Assert.Equal(2, felder.Length);
            Assert.All(felder, f => Assert.Contains("BERATER=12345\n", f.Replace("\r", "")));
            Assert.All(felder, f => Assert.Contains("MANDANT=1\n", f.Replace("\r", "")));
            Assert.All(felder, f => Assert.Contains("BELEGTYP=Rechnungseingang\n", f.Replace("\r", "")));
            Assert.Contains(Protokoll("1", "A1"), l => l.Contains("wurden: 2 Belege bereitgestellt!"));
            // Both sources have left the folder.
            Assert.Empty(Directory.GetFiles(dir));
            // The moved files sit in one subfolder whose name starts with consultant, client and
            // document type.
            string ziel = Assert.Single(Directory.GetDirectories(p.Moved, "12345_1_Rechnungseingang_*"));
            Assert.Equal(new[] { "ok1.pdf", "ok2.pdf" }, Directory.GetFiles(ziel).Select(Path.GetFileName).OrderBy(n => n));
        }

        [Fact]
        public void Rejected_upload_takes_the_error_path_and_keeps_the_files()
        {
            string dir = Belege("abgelehnt");
            // Same call as above but with client 99, for which the test expects the error path.
            Assert.True(p.Get<IUpload>().StartDirUpload("Test", dir, "/t", "12345", "99", "A2", "Rechnungseingang", "S", "K", 0, 0, 0, 2, false));

            string[] protokoll = Protokoll("99", "A2");
            // One error entry per file, two in all.
            Assert.Equal(2, protokoll.Count(l => l.Contains("#000900F: Fehler")));
            // The summary counts zero of two files sent.
            Assert.Contains(protokoll, l => l.Contains("#000896F: ") && l.Contains("Anzahl Dateien: 0 von: 2"));
            // The PDFs stay in place, and no `.ses` file is left behind.
            Assert.Equal(2, Directory.GetFiles(dir, "*.pdf").Length);
            Assert.Empty(Directory.GetFiles(dir, "*.ses"));
        }

        [Fact]
        public void Each_one_file_job_folder_upload_sends_the_guid_of_its_own_job_file()
        {
            // One folder reused for two uploads, each with its own job file and PDF.
            string dir = Path.Combine(p.Temp, "auftrag");
            foreach (string guid in new[] { "guid-1", "guid-2" })
            {
                // Recreated on each pass. `CreateDirectory` does nothing if the folder still
                // exists.
                Directory.CreateDirectory(dir);
                File.WriteAllText(Path.Combine(dir, Constanten.JOBXMLFILE), "<job version=\"1\" guid=\"" + guid + "\" date=\"18.12.2026\" user=\"u\" consultant=\"12345\" client=\"1\" description=\"Import\"/>");
                File.WriteAllText(Path.Combine(dir, guid + ".pdf"), "%PDF-1.4 " + guid);
                Assert.True(p.Get<IUpload>().StartDirUpload("Test", dir, "/t", "12345", "1", "A3", "Rechnungseingang", "S", "K", Constanten.JOBXML_RDS_DMS, 0, 0, 1, false));
                // The record for this pass's PDF must carry the guid of the job file written in
                // the same pass.
                string felder = File.ReadAllText(Assert.Single(Directory.GetFiles(p.Store, "*_" + guid + ".pdf.fields.txt")));
                Assert.Contains("ibw_auftrag_guid=" + guid + "\n", felder.Replace("\r", ""));
            }
        }

        [Fact]
        public void Archive_service_returns_the_clients_and_document_types()
        {
            IIBWWS ws = p.Get<IIBWWS>();
            TOBelegMandant[] mandanten = ws.getBelegMandanten();
            Assert.Equal(new[] { "Muster Handels GmbH", "Beispiel Bau KG" }, mandanten.Select(m => m.LName));
            Assert.Equal(new[] { "Rechnungseingang", "Rechnungsausgang", "Kasse" }, ws.getTOBelegTypen("12345", "1").Select(t => t.belegtypBezeichnung));
        }

        [Fact]
        public void Archive_service_that_redirects_to_plain_http_is_asked_at_its_own_address()
        {
            // a server in front that redirects every request to the stand-in's plain http address
            IMyIxvoroTools ini = p.Get<IMyIxvoroTools>();
            // Kept so that `finally` can restore it for the other tests.
            string standIn = ini.getIxvoroIniString("URLWS");
            // A second free port for the front server.
            string vorne = "http://127.0.0.1:" + StandIn.FreePort() + "/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(vorne);
            listener.Start();
            // A background thread answers every request with 307 to the real service address,
            // keeping the query. It ends when `listener.Stop` makes `GetContext` throw.
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext c = listener.GetContext();
                        c.Response.StatusCode = 307;
                        c.Response.RedirectLocation = standIn + c.Request.Url.Query;
                        c.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            // Sends the service client to the front server.
            ini.setIxvoroIniString("URLWS", vorne + "ibwWS2/services/IbwWSService", "");
            try
            {
                // a client set up afresh, as the service container creates it with its provider
                object provider = typeof(MyServiceProvider).GetField("serviceProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(MyServiceProvider.getInstance());
                // A new instance of the client's concrete type, so it is built after `URLWS` was
                // changed.
                IIBWWS ws = (IIBWWS)Activator.CreateInstance(p.Get<IIBWWS>().GetType(), BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { provider }, null);
                Assert.Equal(2, ws.getBelegMandanten().Length);
            }
            finally
            {
                // Restores the address before the other tests run on the shared fixture.
                ini.setIxvoroIniString("URLWS", standIn, "");
                listener.Stop();
            }
        }

        [Fact]
        public void Unreachable_server_is_IoRequestNotReached()
        {
            // A free port has no listener, so the ping cannot connect.
            int port = StandIn.FreePort();
            Exception e = Assert.ThrowsAny<Exception>(() => p.Get<IHttpTransfer>().PingServer(new Uri("http://127.0.0.1:" + port + "/ibwWS2/services/IbwWSService")));
            // Checked by type name only.
            Assert.Equal("IXVOROHttpException", e.GetType().Name);
            // The message starts with the error code that the test name calls IoRequestNotReached.
            Assert.StartsWith("#0003F", e.Message);
        }
    }
}

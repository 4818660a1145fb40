using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using TORDEREL.IXVORO.Contracts;
using Tests.Shared;
using Xunit;

namespace Task.Tests
{
    /// <summary>
    /// A private copy of the run folder with an IXVORO.INI pointing at the stand-in server, which
    /// runs as a process on a free port with its own store. The user folders point at a temp
    /// folder; the smart-card stand-in hands back the test certificate.
    /// </summary>
    public class TaskRun : ProgramFolder
    {
        public readonly string Store, Data;
        private readonly StandIn server;

        public TaskRun() : base("Task.Tests")
        {
            Store = Path.Combine(Temp, "store");
            // Sits below Temp/config, the folder User() makes XDG_CONFIG_HOME, which is where
            // Task.exe looks for its lists.
            Data = Path.Combine(Temp, "config/TORDEREL/DATEN/Belegtransfer/DATA");
            Copy();
            Directory.CreateDirectory(Data);
            User();
            // Set in this process, so the mono processes that Start launches inherit it.
            Environment.SetEnvironmentVariable("MONO_IOMAP", "all");

            server = new StandIn(Run, Store);
            server.WriteIni(Prog);
            // Loaded from Prog, so Get sees the same configuration Task.exe does.
            Load(Prog, "TORDEREL.IXVORO.Common.dll", "TORDEREL.IXVORO.Logging.dll");
        }

        private Process Start(string exe, string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", exe + " " + args);
            psi.WorkingDirectory = Prog;
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            return Process.Start(psi);
        }

        /// <summary>Runs Task.exe with one switch; true when it ended within two minutes.</summary>
        public bool Task(string sw)
        {
            using (Process p = Start("TORDEREL.IXVORO.Task.exe", sw))
            {
                // Drains the redirected output without blocking, so the child cannot stall on a
                // full pipe while the test waits.
                p.StandardOutput.ReadToEndAsync();
                // Waits at most 120000 ms, that is two minutes. After that the process is killed
                // and the result is false.
                if (p.WaitForExit(120000))
                    return true;
                p.Kill();
                return false;
            }
        }

        public override void Dispose()
        {
            server.Dispose();
            base.Dispose();
        }
    }

    public class TaskTests : IClassFixture<TaskRun>
    {
        private readonly TaskRun run;

        public TaskTests(TaskRun run)
        {
            this.run = run;
        }

        // Two orders of adviser 12345 (clients 1 and 2 of the stand-in server's data).
        private void WriteList(string dir1, string dir2)
        {
            ListViewObject list = new ListViewObject();
            // Both rows are selected, so Task.exe works through both orders.
            list.AuftragsListe.Add(new ListViewRow { select = true, berater = "12345", mandant = "1", verzeichnis = dir1, kategorie = "Rechnungseingang", auftrag = "A1" });
            list.AuftragsListe.Add(new ListViewRow { select = true, berater = "12345", mandant = "2", verzeichnis = dir2, kategorie = "Rechnungseingang", auftrag = "A2" });
            ObjectXMLSerializer.Save(list, Path.Combine(run.Data, "ListData2.xml"));
        }

        private string Folder(string name)
        {
            string dir = Path.Combine(run.Temp, name);
            Directory.CreateDirectory(dir);
            // A minimal PDF named after its folder, for example Folder("a") gives Temp/a/a.pdf,
            // which the upload test finds in the fields file.
            File.WriteAllText(Path.Combine(dir, name + ".pdf"), "%PDF-1.4\n%%EOF\n");
            return dir;
        }

        private int ServerCalls(string op)
        {
            // Counts the server.log lines that contain "-> op ", the server's record of a call to
            // that operation.
            return File.ReadLines(Path.Combine(run.Store, "server.log")).Count(s => s.Contains("-> " + op + " "));
        }

        [Fact]
        public void T_uploads_the_folder_of_each_order_and_ends_after_the_uploads()
        {
            string a = Folder("a");
            WriteList(a, Folder("b"));
            Assert.True(run.Task("/t"));
            string[][] uploads = Directory.GetFiles(run.Store, "*.fields.txt").Select(File.ReadAllLines).ToArray();
            Assert.Equal(2, uploads.Length);
            Assert.Contains(uploads, u => u.Contains("MANDANT=1") && u.Any(s => s.EndsWith("a.pdf")));
            Assert.Contains(uploads, u => u.Contains("MANDANT=2") && u.Any(s => s.EndsWith("b.pdf")));
            // The protocol file's name is built from adviser 12345, client 1 and order A1, and it
            // reports one receipt for folder a.
            Assert.Contains("Im Verzeichnis: \"" + a + "\" wurden: 1 Belege", File.ReadAllText(Path.Combine(run.Temp, "config/TORDEREL/DATEN/Belegtransfer/LOG/V1.0/P_12345_1_A1_protokoll2.xml")));
        }

        [Fact]
        public void S_stores_types_and_hash_per_pair_and_fetches_nothing_new_on_the_second_run()
        {
            // Both orders point at Temp, since this test checks only the types and hash, not
            // uploads.
            WriteList(run.Temp, run.Temp);
            Assert.True(run.Task("/s"));
            IMyFileUtils fu = run.Get<IMyFileUtils>();
            string dataDir = run.Get<IMyComponent>().getDataDir();
            Assert.True(File.Exists(Path.Combine(run.Data, "12345_1_belegtypen2.xml")));
            Assert.True(File.Exists(Path.Combine(run.Data, "12345_2_belegtypen2.xml")));
            Assert.NotEqual("", fu.readBelegtypHashValue("12345", "2", dataDir));

            // an upload records its order in the same rzinfo file as the hash
            fu.writeAuftragsGuid("12345", "1", dataDir, "guid-1");
            // The count is taken before the second run, so an equal count afterwards means no new
            // fetch of the types.
            int fetched = ServerCalls("getTOBelegTypen");
            Assert.True(run.Task("/s"));
            Assert.Equal(fetched, ServerCalls("getTOBelegTypen"));
            // The second /s run leaves the order GUID in the shared rzinfo file untouched.
            Assert.Equal("guid-1", fu.readAuftragsGuid("12345", "1", dataDir));
        }

        [Fact]
        public void S_keeps_the_stored_hash_when_the_types_cannot_be_saved()
        {
            WriteList(run.Temp, run.Temp);
            IMyFileUtils fu = run.Get<IMyFileUtils>();
            string dataDir = run.Get<IMyComponent>().getDataDir();
            string typen = Path.Combine(run.Data, "12345_2_belegtypen2.xml");
            File.Delete(typen);
            // A directory under the file's name makes writing that file fail.
            Directory.CreateDirectory(typen); // no file can be written under that name
            fu.writeBelegtypHashValue("12345", "2", dataDir, "alt");
            try { Assert.True(run.Task("/s")); }
            finally { Directory.Delete(typen); }
            Assert.Equal("alt", fu.readBelegtypHashValue("12345", "2", dataDir));
        }
    }
}

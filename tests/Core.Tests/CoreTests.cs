/*
 * Tests the shared Common and Logging components through the interfaces that `run.Get` resolves
 * from a `RunFolder` fixture. The fixture builds a program folder in a fixed order: it copies the
 * run folder, redirects the user folders, writes `IXVORO.INI` with `URL` and `SCANDIR`, configures
 * logging and only then loads the libraries. All tests share one fixture, so state persists
 * between them: the INI's `TIMEOUT` key, the protocol files (kept apart by the job ids `A1` and
 * `A2`) and the log file.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using TORDEREL.IXVORO.Contracts;
using Tests.Shared;
using Xunit;

namespace Core.Tests
{
    /// <summary>
    /// Loads Common and Logging from a temp copy of the run folder as the programs do, with
    /// IXVORO.INI and TORDEREL.IXVORO.Log.xml beside them and the user folders pointed at a temp
    /// folder (in run/ itself the INI's SCANDIR would reach the test projects running beside).
    /// </summary>
    public class RunFolder : ProgramFolder
    {
        public RunFolder() : base("Core.Tests")
        {
            // Copies before writing the INI into `Prog`, so the written file is the one in place.
            Copy();
            User();
            File.WriteAllText(Path.Combine(Prog, "IXVORO.INI"), "[ixvoro]\nUrl = http://127.0.0.1:8080/\nSCANDIR=" + Temp + "/scan\n");
            // The level that `Logger_writes_up_to_the_configured_level` relies on: information is
            // written, debug is not.
            Log(30);
            // Loaded last, after the INI and the log settings exist.
            Load(Prog, "TORDEREL.IXVORO.Common.dll", "TORDEREL.IXVORO.Logging.dll");
        }
    }

    public class CoreTests : IClassFixture<RunFolder>
    {
        private readonly RunFolder run;

        public CoreTests(RunFolder run)
        {
            this.run = run;
        }

        [Fact]
        public void Component_creates_and_reports_its_folders()
        {
            IMyComponent c = run.Get<IMyComponent>();
            string appData = Path.Combine(run.Temp, "config");
            // The component builds these paths with backslashes even below the temp folder, so
            // they are compared literally.
            Assert.Equal(appData + @"\TORDEREL\DATEN\Belegtransfer\DATA\", c.getDataDir());
            Assert.Equal(appData + @"\TORDEREL\DATEN\Belegtransfer\LOG\V1.0\", c.getLogDir());
            Assert.True(Directory.Exists(Path.Combine(appData, "TORDEREL/DATEN/Belegtransfer/DATA")));
            // Both folders are created on disk, not only reported.
            Assert.True(Directory.Exists(Path.Combine(appData, "TORDEREL/DATEN/Belegtransfer/LOG/V1.0")));
            // SCANDIR of IXVORO.INI, read through the kernel32 stand-in
            Assert.Equal(run.Temp + @"/scan\", c.getScanBasisDir());
        }

        [Fact]
        public void IxvoroTools_reads_and_writes_the_ini()
        {
            IMyIxvoroTools tools = run.Get<IMyIxvoroTools>();
            Assert.Equal("http://127.0.0.1:8080/", tools.getIxvoroIniString("URL"));
            // A key missing from the INI reads as an empty string, not null.
            Assert.Equal("", tools.getIxvoroIniString("TIMEOUT"));
            // After the write, the next read returns the new value. The key stays in the shared
            // INI for later tests.
            tools.setIxvoroIniString("TIMEOUT", "120", "100");
            Assert.Equal("120", tools.getIxvoroIniString("TIMEOUT"));
        }

        private string[] Eintraege(string auftrag)
        {
            // The protocol file of consultant 1001, client 20 and the given job. Both protocol
            // tests read entries through it.
            string file = run.Get<IMyProtokoll>().GetProtokollFileName("1001", "20", auftrag);
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            return doc.SelectNodes("/Protokoll/Eintraege/Eintrag").Cast<XmlNode>().Select(n => n.InnerText).ToArray();
        }

        [Fact]
        public void Protokoll_returns_entries_newest_first()
        {
            IMyProtokoll p = run.Get<IMyProtokoll>();
            p.putEntry("1001", "20", "A1", "erster");
            p.putErrorEntry(896, "1001", "20", "A1", "zweiter");
            p.putEntry("1001", "20", "A1", "**** dritter");
            // Entries are stored newest first.
            string[] e = Eintraege("A1");
            Assert.Equal(3, e.Length);
            Assert.Equal("**** dritter", e[0]);
            // An error entry carries its number, padded to six digits with a trailing F, before
            // the text.
            Assert.EndsWith(" - #000896F: zweiter", e[1]);
            Assert.EndsWith(" - erster", e[2]);
        }

        [Fact]
        public void Protokoll_past_its_maximum_keeps_the_newer_half()
        {
            IMyProtokoll p = run.Get<IMyProtokoll>();
            int max = Constanten.MAX_PROT_EINTRAEGE;
            // A static limit shared by the whole process. It is restored in `finally`, so other
            // tests see the original value even if the loop throws.
            Constanten.MAX_PROT_EINTRAEGE = 3;
            try
            {
                for (int i = 1; i <= 5; i++)
                    p.putEntry("1001", "20", "A2", "****" + i);
            }
            finally
            {
                Constanten.MAX_PROT_EINTRAEGE = max;
            }
            // Five entries with a maximum of three leave `****5` to `****2`, newest first, and
            // drop `****1`.
            Assert.Equal(new[] { "****5", "****4", "****3", "****2" }, Eintraege("A2"));
        }

        [Fact]
        public void Logger_writes_up_to_the_configured_level()
        {
            ILogging log = run.Get<ILogging>();
            // A fresh marker keeps lines from earlier runs in the same log file from matching.
            string marker = Guid.NewGuid().ToString("N");
            log.Log(LevTypes.Information, "info " + marker);
            log.Log(LevTypes.Debug, "debug " + marker);
            string text = File.ReadAllText(Path.Combine(run.Temp, "config/TORDEREL/DATEN/Belegtransfer/LOG/V1.0/TORDEREL.IXVORO.txt"));
            Assert.Contains("info " + marker, text);
            Assert.DoesNotContain("debug " + marker, text);
        }
    }
}

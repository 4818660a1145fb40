using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using TORDEREL.IXVORO.Contracts;
using Tests.Shared;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// A program folder (copy of run/) and a user of its own: home, XDG folders, temp folder and
    /// the Mono registry (user store below HOME, machine store MONO_REGISTRY_PATH) in a temp folder,
    /// for the installer and /u, which run as processes. The machine store holds the Dokumentviewer
    /// key, so the installer does not ask about it, and the .NET 2.0 setup value, written as the
    /// README writes it, without which it refuses. The user's desktop is ~/Desktop.
    /// </summary>
    public class Setup : ProgramFolder
    {
        /// <summary>
        /// Config and Data are the XDG config and data folders below Home, Reg is the root passed
        /// as MONO_REGISTRY_PATH, and Tmp becomes TMPDIR of every child process.
        /// </summary>
        public readonly string Home, Config, Data, Reg, Tmp;
        /// <summary>
        /// Standard output followed by standard error of the most recent Mono call; it is set only
        /// after that process has exited.
        /// </summary>
        public string Output;

        public Setup() : base("Setup.Tests")
        {
            Home = Path.Combine(Temp, "home");
            Config = Path.Combine(Home, ".config");
            Data = Path.Combine(Home, ".local", "share");
            Reg = Path.Combine(Temp, "reg");
            Tmp = Path.Combine(Temp, "tmp");
            Copy();
            Directory.CreateDirectory(Tmp);
            // The folder's existence creates the key in the machine store, with no values under
            // it.
            Directory.CreateDirectory(Path.Combine(Home, "Desktop")); // a Windows profile has one; /u fails without
            Directory.CreateDirectory(Path.Combine(Reg, "LocalMachine", "software", "dateveg", "components", "r0000063", "versions", "1.0"));
            // The C# shell runs with MONO_REGISTRY_PATH set to Reg, so Registry.SetValue writes
            // the setup value into this test's machine store; waiting for it means the value
            // exists before any test starts mono.
            using (Process p = Process.Start(new ProcessStartInfo("csharp", "-e 'Microsoft.Win32.Registry.SetValue(@\"HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v2.0.50727\", \"Install\", 1);'")
                { UseShellExecute = false, EnvironmentVariables = { ["MONO_REGISTRY_PATH"] = Reg } }))
                p.WaitForExit();
        }

        /// <summary>Runs mono with the arguments in the program folder as this user; the exit code.</summary>
        public int Mono(string args)
        {
            // Prog is the working directory, so the relative names Klick.exe and InstallUtil.exe,
            // and the helper's LoadFrom calls, resolve inside the program folder.
            ProcessStartInfo psi = new ProcessStartInfo("mono", args) { WorkingDirectory = Prog, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            psi.EnvironmentVariables["HOME"] = Home;
            psi.EnvironmentVariables["XDG_CONFIG_HOME"] = Config;
            psi.EnvironmentVariables["XDG_DATA_HOME"] = Data;
            psi.EnvironmentVariables["TMPDIR"] = Tmp;
            psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = Reg;
            // MONO_IOMAP=all makes Mono match file paths case-insensitively and accept
            // backslashes, as Windows-style paths in the program expect.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
            {
                // Both pipes are drained asynchronously before waiting, so a child that fills one
                // pipe buffer cannot block while the test waits for it to exit.
                System.Threading.Tasks.Task<string> output = p.StandardOutput.ReadToEndAsync(), error = p.StandardError.ReadToEndAsync();
                // After 90 seconds the assert fails and names the arguments; the exit code is read
                // only after a clean exit.
                Assert.True(p.WaitForExit(90000), "mono " + args + " hangs");
                Output = output.Result + error.Result;
                return p.ExitCode;
            }
        }

        /// <summary>
        /// Klick.exe in the program folder, run as this user: "u" starts BelegTransfer.exe /u and
        /// answers its question with Yes; "p" opens the schedule dialog, calls the click handlers
        /// named by the further arguments and closes it, confirming each task's schedule sheet.
        /// </summary>
        public int Klick(string args)
        {
            // The helper is compiled only when Klick.exe is missing, so further calls in the same
            // program folder reuse it.
            if (!File.Exists(Path.Combine(Prog, "Klick.exe")))
            {
                // Every 300 ms the helper's timer presses Yes in the "Uninstall Belegtransfer" box
                // and the accept button of any visible "Belegtransfer - " window, so modal dialogs
                // close without a user; "u" runs the exe's Main with /u, otherwise each further
                // argument names a non-public handler invoked with (null, EventArgs.Empty).
                File.WriteAllText(Path.Combine(Prog, "Klick.cs"), @"using System; using System.Collections; using System.Reflection; using System.Windows.Forms;
static class Klick { [STAThread] static int Main(string[] args) {
  Timer t = new Timer(); t.Interval = 300;
  t.Tick += delegate { foreach (Form f in new ArrayList(Application.OpenForms)) {
    if (f.Text == ""Uninstall Belegtransfer"") foreach (Control c in f.Controls) if (c.Text == ""Yes"") ((Button)c).PerformClick();
    if (f.Visible && f.Text.StartsWith(""Belegtransfer - "")) ((Button)f.AcceptButton).PerformClick(); } };
  t.Start();
  if (args[0] == ""u"")
    return (int)Assembly.LoadFrom(""TORDEREL.IXVORO.BelegTransfer.exe"").GetType(""TORDEREL.IXVORO.UPLOAD.IXVOROUploadApp"").GetMethod(""Main"", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new[] { ""/u"" } });
  Form dlg = (Form)Activator.CreateInstance(Assembly.LoadFrom(""TORDEREL.IXVORO.BatchUploadStarter.dll"").GetType(""TORDEREL.IXVORO.UPLOAD.IxvoroScedular""));
  dlg.GetType().GetMethod(""InitDialog"").Invoke(dlg, null);
  dlg.Show();
  for (int i = 1; i < args.Length; i++)
    dlg.GetType().GetMethod(args[i], BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, new object[] { null, EventArgs.Empty });
  dlg.Close();
  return 0;
} }");
                // The Windows Forms reference is needed for Timer and Form; waiting lets Klick.exe
                // exist before Mono starts it.
                using (Process mcs = Process.Start(new ProcessStartInfo("mcs", "-r:System.Windows.Forms.dll Klick.cs") { WorkingDirectory = Prog, UseShellExecute = false }))
                    mcs.WaitForExit();
            }
            return Mono("Klick.exe " + args);
        }

        /// <summary>The stand-in scheduler's tasks of this user: name, program file name, switch and number of triggers.</summary>
        public string[] Tasks()
        {
            string file = Path.Combine(Data, "WindowsTaskScheduler", "Tasks.xml");
            // A task named N with ApplicationName ".../TORDEREL.IXVORO.Task.exe", Parameters "/t"
            // and one trigger yields "N: TORDEREL.IXVORO.Task.exe /t, 1 trigger"; each Task
            // element needs a Triggers child for the count.
            return XDocument.Load(file).Root.Elements("Task").Select(t => (string)t.Element("Name") + ": " + Path.GetFileName((string)t.Element("ApplicationName")) + " " + (string)t.Element("Parameters") + ", " + t.Element("Triggers").Elements().Count() + " trigger").ToArray();
        }

        public int InstallUtil(string args)
        {
            // The options come first and the assembly name last, so InstallUtil applies them to
            // that assembly; "/u" alone uninstalls it.
            return Mono("InstallUtil.exe " + args + " TORDEREL.IXVORO.BelegTransfer.exe");
        }

        /// <summary>The values of SOFTWARE\IXVORO_BelegTransfer in the user's (or machine's) Mono registry.</summary>
        public Dictionary<string, string> Werte(bool machine)
        {
            // The user store lies below Home/.mono/registry/CurrentUser and the machine store
            // below Reg/LocalMachine; the key folder name is written in lower case.
            string file = Path.Combine(machine ? Path.Combine(Reg, "LocalMachine") : Path.Combine(Home, ".mono", "registry", "CurrentUser"), "software", "ixvoro_belegtransfer", "values.xml");
            // A missing key yields an empty dictionary, which the uninstall and rollback tests
            // rely on.
            if (!File.Exists(file))
                return new Dictionary<string, string>();
            return XDocument.Load(file).Root.Elements("value").ToDictionary(v => (string)v.Attribute("name"), v => v.Value);
        }
    }

    public class SetupTests : IDisposable
    {
        /// <summary>
        /// A switch set to 1 turns that shortcut on, and an empty value turns it off, so here every
        /// shortcut but SENDEN_AN is made.
        /// </summary>
        const string Install = "/ALLUSERS=1 /DESKTOP_SHORTCUT=1 /DESKTOP_SHORTCUT2=1 /QUICKLAUNCH_SHORTCUT=1 /SENDEN_AN_SHORTCUT= /AUTOSTART_SHORTCUT=1";
        readonly Setup setup = new Setup();

        public void Dispose()
        {
            setup.Dispose();
        }

        string[] Shortcuts()
        {
            // Paths are made relative to Home and sorted, so the comparison with a fixed array
            // does not depend on the order the directory listing returns.
            return Directory.GetFiles(setup.Home, "*.lnk", SearchOption.AllDirectories).Select(f => f.Substring(setup.Home.Length + 1)).OrderBy(f => f).ToArray();
        }

        [Fact]
        public void Install_then_Uninstall_through_installutil_makes_and_removes_shortcuts_registry_values_and_protocols()
        {
            // the start menu folder the installer looks for, and a job with its protocol
            string startMenu = Path.Combine(setup.Config, "Startmenü", "Programme", "Rechnungswesen und Jahresabschluss");
            // The installer puts its Belegtransfer menu folder only into this existing folder.
            Directory.CreateDirectory(startMenu);
            string daten = Path.Combine(setup.Config, "TORDEREL", "DATEN", "Belegtransfer");
            Directory.CreateDirectory(Path.Combine(daten, "DATA"));
            Directory.CreateDirectory(Path.Combine(daten, "LOG", "V1.0"));
            ListViewObject liste = new ListViewObject();
            liste.AuftragsListe.Add(new ListViewRow { berater = "12345", mandant = "1", auftrag = "4711", verzeichnis = setup.Tmp });
            ObjectXMLSerializer.Save(liste, Path.Combine(daten, "DATA", Constanten.LISTEDATA));
            // The protocol file for row 12345/1/4711 must be gone after uninstalling.
            string protokoll = Path.Combine(daten, "LOG", "V1.0", "P_12345_1_4711" + Constanten.XML_PROTFILE_NAME);
            File.WriteAllText(protokoll, "<ProtokollObject />");

            Assert.True(0 == setup.InstallUtil(Install), setup.Output);
            Assert.Equal(new[]
            {
                ".config/Microsoft/Internet Explorer/Quick Launch/Belegtransfer V.3.2.lnk",
                ".config/Startmenü/Programme/Rechnungswesen und Jahresabschluss/Belegtransfer/Belege Scannen und Übertragen.lnk",
                ".config/Startmenü/Programme/Rechnungswesen und Jahresabschluss/Belegtransfer/Belegtransfer in die Belegverwaltung online.lnk",
                ".local/share/WshSpecialFolders/AllUsersDesktop/Belegtransfer V.3.2.lnk",
                ".local/share/WshSpecialFolders/AllUsersDesktop/TORDEREL Scan-Modul V.3.2.lnk",
                ".local/share/WshSpecialFolders/AllUsersStartup/Verzeichnisüberwachung für die Belegverwaltung online.lnk",
            }, Shortcuts());
            // The autostart shortcut starts the program with the /w switch.
            Assert.Contains("Arguments=/w\n", File.ReadAllText(Path.Combine(setup.Data, "WshSpecialFolders", "AllUsersStartup", "Verzeichnisüberwachung für die Belegverwaltung online.lnk")));
            foreach (bool machine in new[] { false, true })
            {
                Dictionary<string, string> werte = setup.Werte(machine);
                Assert.Equal("{EC561A24-754E-44F1-B76F-2FDA3DF9E912}", werte["ProductCode"]);
                Assert.Equal(setup.Prog, werte["ProgPfad"]);
                // Both stores hold the same nine values.
                Assert.Equal(9, werte.Count);
            }

            Assert.True(0 == setup.InstallUtil("/u"), setup.Output);
            Assert.Empty(Shortcuts());
            Assert.False(Directory.Exists(Path.Combine(startMenu, "Belegtransfer")));
            Assert.False(File.Exists(protokoll));
            // only the program folder stays
            Assert.Equal(new[] { "ProgPfad" }, setup.Werte(false).Keys);
        }

        [Fact]
        public void Install_without_the_framework_setup_value_refuses_and_rolls_back()
        {
            // Removing the microsoft branch deletes the framework setup value the constructor
            // wrote.
            Directory.Delete(Path.Combine(setup.Reg, "LocalMachine", "software", "microsoft"), true);
            Assert.Equal(1, setup.InstallUtil(Install));
            // On refusal InstallUtil rolls back, so no shortcut and no registry value remain.
            Assert.Contains("Rollback done", setup.Output);
            Assert.Empty(Shortcuts());
            Assert.Empty(setup.Werte(false));
        }

        [Fact]
        public void Slash_u_deletes_the_scan_shortcut_and_the_two_tasks_and_writes_update_bat()
        {
            // Only DESKTOP_SHORTCUT2 is switched on, so /u has that desktop shortcut to delete.
            Assert.True(0 == setup.InstallUtil("/ALLUSERS=1 /DESKTOP_SHORTCUT= /DESKTOP_SHORTCUT2=1 /QUICKLAUNCH_SHORTCUT= /SENDEN_AN_SHORTCUT= /AUTOSTART_SHORTCUT="), setup.Output);
            string tasks = Path.Combine(setup.Data, "WindowsTaskScheduler", "Tasks.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(tasks));
            new XElement("Tasks", new XElement("Task", new XElement("Name", Constanten.TASK_NAME_SENDEN)),
                new XElement("Task", new XElement("Name", Constanten.TASK_NAME_BELEGTYP))).Save(tasks);
            // BelegTransfer.exe /u, its question answered with Yes
            Assert.Equal(1, setup.Klick("u")); // ErrorEnum.eCritical, always
            Assert.Empty(Shortcuts());
            Assert.Empty(setup.Tasks());
            Assert.Contains("msiexec.exe /x {EC561A24-754E-44F1-B76F-2FDA3DF9E912} /qr", File.ReadAllText(Path.Combine(setup.Tmp, "update.bat")));
        }

        [Fact]
        public void The_schedule_dialog_creates_the_send_and_type_tasks_and_deletes_them()
        {
            // A first process creates both tasks; the helper confirms each schedule sheet, so each
            // task is saved with one trigger.
            Assert.True(0 == setup.Klick("p btnNeuSenden_Click btnNeuBelegtyp_Click"), setup.Output);
            Assert.Equal(new[]
            {
                Constanten.TASK_NAME_SENDEN + ": TORDEREL.IXVORO.Task.exe /t, 1 trigger",
                Constanten.TASK_NAME_BELEGTYP + ": TORDEREL.IXVORO.Task.exe /s, 1 trigger",
            }, setup.Tasks());
            // A second process reads the tasks back from Tasks.xml and deletes them, so the file
            // round-trips across processes.
            Assert.True(0 == setup.Klick("p btnLoeschenSenden_Click btnLoeschenBelegtyp_Click"), setup.Output);
            Assert.Empty(setup.Tasks());
        }
    }
}

/*
 * Start-up entry point that allows one running copy, removes a stale folder context-menu entry
 * and, when an installer package sits in the startup folder, launches its installation. Main runs
 * these steps in order and maps the outcome to the exit code: 0 with no package, -1 for a second
 * copy, -2 once the installer starts, -3 on any exception.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace TORDEREL.IXVORO.Updater
{
    public class IXVOROUpdateApp
    {
        public IXVOROUpdateApp() { }

        static Mutex mutex2;

        [STAThread()]
        static int Main(string[] args)
        {
            try
            {
                // These steps run before the single-instance check, so even a second copy that
                // returns -1 has already done them.
                MyRegistry.WriteProcessIndicatorKey();
                UnRegisterOldShellMenue();
                if (OtherInstanceRunning())
                {
                    MessageBox.Show("Die Anwendung kann nicht mehrfach ausgeführt werden. Prüfen Sie bitte auch, ob das Programm bereits im Überwachungsmodus gestartet wurde. Sie erkennen das am Programmsymbol in der Desktop-Icon-Liste. Bitte wechseln Sie in die bereits ausgeführte Anwendung!", "Belegtransfer-Updater", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return -1;
                }
                if (CheckApplicationUpdate())
                    return -2; // Software wird aktualisiert
                else
                    return 0;
            }
            catch (Exception)
            {
                return -3; //Fehler in Anwendung
            }
        }

        public static void UnRegisterOldShellMenue()
        {
            try
            {
                // Deletes the Directory shell entry from the classes root. A missing key or denied
                // access is swallowed, so start-up continues.
                Registry.ClassesRoot.DeleteSubKeyTree(
                 string.Format(@"{0}\shell\{1}", "Directory", "IXVORO Context Menu")
               );
            }
            catch (Exception) { }
        }

        private static bool OtherInstanceRunning()
        {
            string productString = Application.ProductName + "_MultiStartPrevent";
            mutex2 = new Mutex(false, productString);
            // A zero timeout tests without blocking: true means this process now owns the named
            // mutex, which the static field keeps for the whole run. An abandoned mutex throws
            // here, and Main returns -3.
            if (mutex2.WaitOne(0, true))
            {
                return false;
            }
            return true;
        }

        private static bool CheckApplicationUpdate()
        {
            string msifilename = Application.StartupPath + "\\BelegTransferSetup.msi";
            if (!File.Exists(msifilename))
                return false;
            string batfilenname = Path.GetTempPath() + "update.bat";
            string ProduktCode = MyRegistry.ReadSubKey("IXVORO_BelegTransfer", "ProductCode");
            // With no stored product code, only the two listed versions get a fixed code for
            // removal. Any other version is installed without uninstalling first.
            if ("".Equals(ProduktCode))
            {
                string Version = MyRegistry.ReadSubKey("IXVORO_BelegTransfer", "Version");
                if ("V.1.0".Equals(Version) || "V.1.0B".Equals(Version))
                {
                    ProduktCode = "{7B868E61-ECC8-4936-BC5C-829BD0196103}";
                }
            }
            Guid parsedCode;
            // Only a braced GUID is kept for the uninstall command line. Anything else falls back
            // to a plain install.
            if (!"".Equals(ProduktCode) && !Guid.TryParseExact(ProduktCode, "B", out parsedCode))
            {
                ProduktCode = "";
            }
            ProcessStartInfo psi = new ProcessStartInfo();
            if ("".Equals(ProduktCode))
            {
                psi.FileName = msifilename;
                psi.Arguments = "";
            }
            else
            {
                string BatFile = "";
                BatFile += "@echo off\r\n";
                // Pinging localhost twice delays the script by about a second before msiexec
                // removes the old product and runs the new package with full UI.
                BatFile += "ping localhost -n 2\r\n";
                BatFile += "msiexec.exe /x " + ProduktCode + " /qr \r\n";
                BatFile += "msiexec.exe /i \"" + msifilename + "\" /qf\r\n";
                StreamWriter sw = new StreamWriter(batfilenname);
                sw.Write(BatFile);
                sw.Close();
                psi.WindowStyle = ProcessWindowStyle.Hidden;
                psi.FileName = batfilenname;
                psi.Arguments = "";
            }
            Process p = new Process();
            p.StartInfo = psi;
            // Starts without waiting, so true means only that installation was launched.
            p.Start();
            return true;
        }
    }
}

/*
 * Runs the updater as a mono process from a fresh temp folder and checks its exit code and side
 * effects: a registry value, the update.bat lines, or a marker file that a script leaves when it
 * is started. The constructor and Dispose run around each test, copying the updater and clearing
 * the application key under HKCU before and after. Scripts marked executable stand in for the
 * package and for the system-information program, and their marker files prove they were started.
 * The last test starts the system-information service in this process instead.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;
using Tests.Shared;
using Xunit;

namespace Updater.Tests
{
    public class UpdaterTests : IDisposable
    {
        const string IndicatorKey = @"SYSTEM\CurrentControlSet\Services\PerfProc\Performance";
        const string AppKey = @"SOFTWARE\IXVORO_BelegTransfer";
        readonly string runFolder = ProgramFolder.Run;
        readonly string startFolder = Path.Combine(Path.GetTempPath(), "updater-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// A fixed name in the shared temp folder, deleted in the constructor so that a test sees
        /// only the file its own run writes.
        /// </summary>
        readonly string batFile = Path.Combine(Path.GetTempPath(), "update.bat");

        public UpdaterTests()
        {
            Directory.CreateDirectory(startFolder);
            File.Copy(Path.Combine(runFolder, "TORDEREL.IXVORO.Updater.exe"), Path.Combine(startFolder, "TORDEREL.IXVORO.Updater.exe"));
            Registry.CurrentUser.DeleteSubKeyTree(AppKey, false);
            File.Delete(batFile);
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(AppKey, false);
            Directory.Delete(startFolder, true);
        }

        // Starts the updater as the user does (mono, MONO_IOMAP=all) and returns its exit code.
        int RunUpdater()
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", "TORDEREL.IXVORO.Updater.exe");
            psi.WorkingDirectory = startFolder;
            psi.UseShellExecute = false;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
            {
                p.WaitForExit(60000);
                // The exit code is read as a signed byte, so 254 becomes -2 and 253 becomes -3.
                return (sbyte)p.ExitCode;
            }
        }

        void StoreProductCode(string code)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(AppKey))
                key.SetValue("ProductCode", code);
        }

        [Fact]
        public void NoPackage_ReturnsZeroAndWritesIndicatorKey()
        {
            // Deleted first, so the value checked afterwards can only have come from this run.
            Registry.LocalMachine.DeleteSubKeyTree(IndicatorKey, false);

            Assert.Equal(0, RunUpdater());
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(IndicatorKey))
                Assert.Equal(0, key.GetValue("Disable Performance Counters"));
        }

        [Fact]
        public void PackageAndProductCode_WritesUninstallAndInstallLines()
        {
            string msi = Path.Combine(startFolder, "BelegTransferSetup.msi");
            // The package file is empty here. Its presence and the braced code are enough for the
            // batch lines.
            File.WriteAllText(msi, "");
            StoreProductCode("{EC561A24-754E-44F1-B76F-2FDA3DF9E912}");

            RunUpdater(); // starting the batch file fails here (no Windows shell): -3
            string[] lines = File.ReadAllLines(batFile);
            Assert.Contains("msiexec.exe /x {EC561A24-754E-44F1-B76F-2FDA3DF9E912} /qr ", lines);
            // The install line joins the start folder and the package name with a backslash.
            Assert.Contains("msiexec.exe /i \"" + startFolder + "\\BelegTransferSetup.msi\" /qf", lines);
        }

        [Fact]
        public void StoredValueNotABracedGuid_StartsThePackage()
        {
            // The package is a script here, so starting it leaves a mark.
            string mark = Path.Combine(startFolder, "started");
            string msi = Path.Combine(startFolder, "BelegTransferSetup.msi");
            File.WriteAllText(msi, "#!/bin/sh\ntouch '" + mark + "'\n");
            Process.Start("chmod", "+x '" + msi + "'").WaitForExit();
            // Without braces the updater returns -2, starts the package directly and writes no
            // batch file.
            StoreProductCode("EC561A24-754E-44F1-B76F-2FDA3DF9E912");

            Assert.Equal(-2, RunUpdater());
            // Polls up to 50 × 100 ms, that is 5 s, for the started script to create the marker.
            for (int i = 0; i < 50 && !File.Exists(mark); i++) System.Threading.Thread.Sleep(100);
            Assert.True(File.Exists(mark));
            Assert.False(File.Exists(batFile));
        }

        [Fact]
        public void SystemInfoShow_StartsTheProgramOfTheMSInfoPathValue()
        {
            // The program is a script here, so starting it leaves a mark.
            string mark = Path.Combine(startFolder, "started");
            string program = Path.Combine(startFolder, "msinfo");
            File.WriteAllText(program, "#!/bin/sh\ntouch '" + mark + "'\n");
            Process.Start("chmod", "+x '" + program + "'").WaitForExit();
            // Show starts the program named in this key's Path value.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Shared Tools\MSInfo"))
                key.SetValue("Path", program);

            // as the main window's Extras > Systeminformationen does
            ProgramFolder.Load(runFolder, Constanten.DLLNAME_SYSTEMINFO);
            ((ISystemInfo)MyServiceProvider.getInstance().GetService(typeof(ISystemInfo))).Show();
            for (int i = 0; i < 50 && !File.Exists(mark); i++) System.Threading.Thread.Sleep(100);
            // The key is removed before the assertion, so a failed test does not leave it behind.
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\Microsoft\Shared Tools\MSInfo", false);
            Assert.True(File.Exists(mark));
        }
    }
}

/*
 * Static helpers for the Win32 window and process calls the application and its setup need:
 * finding windows and processes by name or title, bringing a main window to the front, starting or
 * closing programs, checking the OS version and listing installed programs. ActivatePrevInstance
 * and ActivateApplication_overProcess both end in ActivateApplication, which restores a minimized
 * window before bringing it forward. Failing Win32 calls are turned into exceptions that carry the
 * code from Marshal.GetLastWin32Error, which SetLastError = true on the imports makes available.
 * The class keeps no state between calls.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Diagnostics;
using System.Collections.Specialized;

namespace TORDEREL.IXVORO
{
    public class StarterUtils
    {
        #region Members

        /// <summary>
        /// Show the window and Put it to top
        /// </summary>
        /// <param name="hwnd">Handle of Window</param>
        /// <returns>not 0 if the call succeeds</returns>
        [DllImport("user32", SetLastError = true)]
        public static extern int SetForegroundWindow(IntPtr hwnd);

        /// <summary>
        /// Window is minimized.
        /// </summary>
        /// <param name="hwnd">Handle of window</param>
        /// <returns>not 0 if the window is minimized</returns>
        [DllImport("user32", SetLastError = true)]
        public static extern int IsIconic(IntPtr hwnd);

        /// <summary>
        /// Restore the window.
        /// </summary>
        /// <param name="hwnd">Handle of window</param>
        /// <returns>not 0 if the call succeeds</returns>
        [DllImport("user32", SetLastError = true)]
        public static extern int OpenIcon(IntPtr hwnd);

        #endregion

        #region WIN32 API-Functions

        /// <summary>
        /// Retrieve a window´s handle using its ClassName and  WindowCaption.
        /// </summary>
        /// <param name="lpClassName">Class name. If you only want to use the Window Caption specify null CLASSNAME</param>
        /// <param name="lpWindowName">Window Caption</param>
        /// <returns>The target window´s handle</returns>
        [DllImport("user32", SetLastError = true)]
        private static extern int FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Retrieve a window´s class name using its handle.
        /// </summary>
        /// <param name="hWnd">Handle of window</param>
        /// <param name="lpClassName">StringBuilder where the class name should be written to</param>
        /// <param name="nMaxCount">Maximum number of characters to write</param>
        /// <returns>The number of characters copied</returns>
        [DllImport("user32", SetLastError = true)]
        private static extern int GetClassName(IntPtr hWnd, System.Text.StringBuilder lpClassName, int nMaxCount);
        #endregion

        #region Betriebsystem-Funktionen

        /// <summary>
        /// Prueft die BS-Version
        /// </summary>
        /// <returns></returns>
        public static bool IsVista()
        {

            OperatingSystem osinfo = System.Environment.OSVersion;
            // True only for NT version 6.0; for example 6.1 or 10.0 return false.
            if (osinfo.Platform == System.PlatformID.Win32NT && osinfo.Version.Major == 6 && osinfo.Version.Minor == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region Prozess-Funktionen

        /// <summary>
        /// Returns the Windows´ Classname for a given caption.
        /// </summary>
        /// <param name="windowTitle">Window Caption</param>
        /// <returns>Window´s Classname</returns>
        public static string GetWindowClassName(string windowTitle)
        {
            // With a null class name FindWindow matches any top-level window whose caption equals
            // windowTitle exactly; 0 means no window, which throws.
            int wHandle = FindWindow(null, windowTitle);
            if (wHandle != 0)
            {
                // A buffer of 255 characters; a longer class name is cut to fit, and a zero result
                // throws with the Win32 error code.
                System.Text.StringBuilder sbClassName = new System.Text.StringBuilder(255);
                if (GetClassName(new IntPtr(wHandle), sbClassName, 255) > 0)
                {
                    return sbClassName.ToString();
                }
                else
                {
                    throw new Exception("Windows-Fehler " + Marshal.GetLastWin32Error() + "beim Ermitteln des  Klassennamens des Fensters mit dem Titel '" + windowTitle + "'");
                }
            }
            else
            {
                throw new Exception("Fenster mit dem Titel '" + windowTitle + "' nicht gefunden");
            }
        }

        public static bool ApplicationRunning(string name, string title)
        {
            // Process names are given without ".exe"; with a null title any matching process is
            // enough, otherwise the title text is compared case-insensitively with each process's
            // main window title.
            Process[] arrProcesses = Process.GetProcessesByName(name);
            foreach (Process process in arrProcesses)
            {
                if (title == null)
                {
                    return true;
                }
                else
                {
                    if (process.MainWindowTitle.ToLower().IndexOf(title.ToLower()) >= 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Aktiviert eine zweite Instanz eines Prozesses.
        /// Wenn keine diesbezüglichen Prozesse vorhanden sind, dann wird
        /// der Rückgabewert 'false' zurückgeliefert
        /// </summary>
        /// <returns></returns>
        public static bool ActivatePrevInstance()
        {

            try
            {
                // Other processes are matched by name, skipped if they are the current process by
                // Id, and required to run from the same executable path, so same-named programs
                // from other folders are ignored.
                Process current = Process.GetCurrentProcess();
                Process[] processes = Process.GetProcessesByName(current.ProcessName);

                foreach (Process process in processes)
                {
                    if (process.Id != current.Id)
                    {
                        if (process.MainModule.FileName == current.MainModule.FileName)
                        {
                            ActivateApplication(process);
                            return true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                //mandatory as the code may be not the entry point of the process
                System.Diagnostics.Debug.WriteLine(e.ToString());
            }
            return false;
        }

        /// <summary>
        /// Hauptfenster eines laufenden Prozesses aktivieren
        /// </summary>
        /// <param name="name">Process Name</param>
        /// <param name="title">Titel des Hauptfensters (optional)</param>
        public static void ActivateApplication_overProcess(string name, string title)
        {
            // Activates at most one process: without a title the first, else the first whose main
            // window title contains the given text, compared case-insensitively; if none matches
            // nothing happens.
            Process[] arrProcessesExe = Process.GetProcessesByName(name);
            foreach (Process processExe in arrProcessesExe)
            {
                if (title == null)
                {
                    ActivateApplication(processExe);
                    break;
                }
                else
                {
                    if (processExe.MainWindowTitle.ToLower().IndexOf(title.ToLower()) >= 0)
                    {
                        ActivateApplication(processExe);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Aktiviert einen Prozess über MainWindowHandle.
        /// </summary>
        /// <param name="process">der Prozess</param>
        public static void ActivateApplication(Process process)
        {
            // Processes without a visible main window report a zero handle and cause an exception
            // instead of an activation attempt.
            if (process.MainWindowHandle != IntPtr.Zero)
            {
                // A minimized window is restored with OpenIcon first so SetForegroundWindow brings
                // forward a visible window; either call returning 0 throws with the Win32 error
                // code.
                if (IsIconic(process.MainWindowHandle) != 0)
                {
                    if (OpenIcon(process.MainWindowHandle) == 0)
                    {
                        throw new Exception("Windows-Fehler " + Marshal.GetLastWin32Error()
                                            + " beim Wiederherstellen des Fensters für den Prozess "
                                            + process.ProcessName + "' aus dem minimierten Zustand.");
                    }
                }
                if (SetForegroundWindow(process.MainWindowHandle) == 0)
                {
                    throw new Exception("Windows-Fehler " + Marshal.GetLastWin32Error()
                                        + " beim Nach-Vorne-Holen des Hauptfensters des Prozesses '"
                                        + process.ProcessName + "'");
                }
            }
            else
            {
                throw new Exception("Der Prozess '" + process.ProcessName + " besitzt kein Hauptfenster");
            }
        }


        /// <summary>
        /// Datei aufrufen
        /// </summary>
        /// <param name="exeFileName">der Dateipfad</param>
        /// <param name="arguments">die zu übergebenden Parameter</param>
        /// <param name="maximized">soll die Datei maximized starten</param>
        /// <param name="waitForExit">warten</param>
        public static void StartApplication(string exeFileName, string arguments, bool maximized, bool waitForExit)
        {
            // An empty arguments string leaves Arguments unset; with shell execute, exeFileName
            // may also be a document or an address that opens in its associated program.
            ProcessStartInfo processStartInfo = new ProcessStartInfo(exeFileName);
            if (arguments != "")
            {
                processStartInfo.Arguments = arguments;
            }
            if (maximized)
            {
                processStartInfo.WindowStyle = ProcessWindowStyle.Maximized;
            }
            processStartInfo.UseShellExecute = true;
            Process p = Process.Start(processStartInfo);
            // Process.Start can return null when no new process is started, and then the method
            // returns without waiting.
            if (waitForExit && p != null)
            {
                p.WaitForExit();
            }
        }

        /// <summary>
        /// Vorhandenen Prozess entfernen
        /// </summary>
        /// <param name="processName">der Prozessname</param>
        /// <param name="mainWindowTitle">der Optionale Titel des MainWindows</param>
        /// <param name="waitForExitTimeout">die Time-Out-Zeit für das Schließen</param>
        /// <returns>Anzahl der beendeten Prozesse</returns>
        public static int CloseApplication(string processName, string mainWindowTitle, int waitForExitTimeout)
        {
            // Acts on processes whose main window title equals mainWindowTitle exactly, or on all
            // of them when it is null. CloseMainWindow only asks the window to close, so a process
            // counts as closed only if it exits within the timeout; a timeout of 0 or less checks
            // once after 100 ms, e.g. three processes with one exiting in time return 1.
            int numProcessesClosed = 0;
            Process[] allProcessesWithThisName = Process.GetProcessesByName(processName);
            foreach (Process process in allProcessesWithThisName)
            {
                if ((mainWindowTitle != null && process.MainWindowTitle == mainWindowTitle)
                    || mainWindowTitle == null)
                {
                    //close the main window
                    process.CloseMainWindow();
                    if (waitForExitTimeout > 0)
                    {
                        if (process.WaitForExit(waitForExitTimeout))
                        {
                            numProcessesClosed++;
                        }
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(100);
                        if (process.HasExited)
                        {
                            numProcessesClosed++;
                        }
                    }
                }
            }
            return numProcessesClosed;
        }

        /// <summary>
        /// Alle installierte Programme aufgelistet
        /// </summary>
        /// <returns>Liste</returns>
        public static StringCollection EnumInstalledPrograms()
        {
            // Lists display names from the machine-wide uninstall key, falling back to
            // QuietDisplayName; entries with neither are skipped, duplicate names are kept, and a
            // missing uninstall key throws.
            StringCollection installedPrograms = new StringCollection();
            string uninstallKeyName = "Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
            RegistryKey uninstallKey = Registry.LocalMachine.OpenSubKey(uninstallKeyName);
            if (uninstallKey != null)
            {
                foreach (string subKeyName in uninstallKey.GetSubKeyNames())
                {
                    RegistryKey programKey = uninstallKey.OpenSubKey(subKeyName);
                    string displayName = (string)programKey.GetValue("DisplayName");
                    if (displayName == null)
                    {
                        displayName = (string)programKey.GetValue("QuietDisplayName");
                    }
                    if (displayName != null)
                    {
                        installedPrograms.Add(displayName);
                    }
                }
            }
            else
            {
                throw new Exception("Registry-Schlüssel " + Registry.LocalMachine.Name + "\\" + uninstallKeyName + " nicht gefunden");
            }
            return installedPrograms;
        }

        #endregion

    }
}

/*
 * Loads the HTTP, common and logging modules from the program folder through the shared service
 * provider, resolves the logger and base utility services, then checks the start switch before
 * loading the batch upload starter and returning its exit code. With no argument it first deletes
 * an old directory context menu entry. The switches /w and /b only log and fall through to the
 * starter, and /u runs the uninstall and exits. Any other single argument is rejected, and two or
 * more arguments go straight to the starter. Uninstall asks for confirmation, deletes matching
 * desktop shortcuts and two scheduled tasks, then writes a batch file that runs the installer
 * removal and starts it hidden without waiting. Each failure path maps to an ErrorEnum value
 * returned from Main.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

using TORDEREL.IXVORO.ServiceLib;
using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.TaskSchedular;
using Microsoft.Win32;

namespace TORDEREL.IXVORO.UPLOAD
{
    /// <summary>
    /// Startklasse des Belegtransfers.
    /// </summary>
    public class IXVOROUploadApp
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {

            // Starts as null so the catch block can tell whether logging was available before the
            // exception occurred.
            ILogging logger = null;
            IAppUtil appUtil;

            try
            {
                // The logging DLL must be loaded before ILogging is resolved, and all modules are
                // taken from Application.StartupPath rather than the current directory.
                MyServiceProvider.getInstance().LoadDll(Application.StartupPath, "TORDEREL.IXVORO.Http.dll");
                MyServiceProvider.getInstance().LoadDll(Application.StartupPath, "TORDEREL.IXVORO.Common.dll");
                MyServiceProvider.getInstance().LoadDll(Application.StartupPath, "TORDEREL.IXVORO.Logging.dll");

                logger = (ILogging)MyServiceProvider.getInstance().GetService(typeof(ILogging));
                if (logger == null)
                {
                    // Without a logger no later failure could be recorded, so startup stops here
                    // with eCritical.
                    MessageBox.Show("Das Logging-Modul kann nicht geladen werden.\n", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return (int)ErrorEnum.eCritical;
                }

                logger.Log(LevTypes.trcDebug, "main() ProgPfad:" + Application.StartupPath);

                appUtil = (IAppUtil)MyServiceProvider.getInstance().GetService(typeof(IAppUtil));
                if (appUtil == null)
                {
                    MessageBox.Show("Das Basis-Modul kann nicht geladen werden.\n", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return (int)ErrorEnum.eCritical;
                }

                // With no arguments the old shell menu entry is removed on every normal start; two
                // or more arguments match neither branch and reach the starter unchanged.
                if (args.Length == 0)
                {
                    logger.Log(LevTypes.trcDebug, "main() ProgPfad:" + Application.StartupPath + "\\");
                    UnRegisterOldShellMenue();
                }
                else if (args.Length == 1)
                {
                    // The third argument true makes the comparison case-insensitive, so "/W"
                    // matches as well as "/w".
                    if(string.Compare(args[0], "/w", true) == 0)
                    {
                        logger.Log(LevTypes.trcInfo, "Aufruf direkt in den Überwachungsmodus mit /w");
                    }
                    else if(string.Compare(args[0], "/u", true) == 0)
                    {
                        logger.Log(LevTypes.trcInfo, "Uninstall Belegtransfer startet!");
                        DoUninstall(logger);
                        // eCritical is returned whether the user confirmed or declined, so the
                        // upload starter is never loaded after /u.
                        return (int)ErrorEnum.eCritical;
                    }
                    else if(string.Compare(args[0], "/b", true) == 0)
                    {
                        logger.Log(LevTypes.trcInfo, "Rückruf aus Bearbeiten mit /b");
                    }
                    else
                    {
                        // Any other single argument, such as a folder path, ends the program with
                        // eCantStartProgram.
                        MessageBox.Show("Das Programm kann auf einzelne Verzeichnisse ausgeführt werden.\n" +
                            "Bitte wählen Sie ein Verzeichnis aus!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return (int)ErrorEnum.eCantStartProgram;
                    }
                }

                // Loaded only after the switches are checked, so /u and rejected arguments never
                // load the starter.
                MyServiceProvider.getInstance().LoadDll(Application.StartupPath, "TORDEREL.IXVORO.BatchUploadStarter.dll");

                IProgrammStart prgStart;

                prgStart = (IProgrammStart)MyServiceProvider.getInstance().GetService(typeof(IProgrammStart));

                if (prgStart != null)
                {
                    // The same args are passed on, so the starter sees /w or /b, and its result
                    // becomes the process exit code.
                    return prgStart.Start(args);
                }
                else
                {
                    return (int)ErrorEnum.eCantFindBatchUploadStarter;
                }

            }
            catch (Exception e)
            {
                // Only the first argument is logged; it stays empty when the program started
                // without arguments.
                string param = "";

                if (args.Length > 0)
                {
                    param = args[0];
                }
                // If the exception happened before the logger was resolved, nothing is logged, but
                // eUnknownError is still returned.
                if (logger != null)
                {
                    logger.Log(LevTypes.trcErr, "Exception im main()!Params: " + param, e);
                }
                
                return (int)ErrorEnum.eUnknownError;
            }
        }


        // Entfernt die alten Kontextmenü-Einträge aus der Registry
        public static void UnRegisterOldShellMenue()
        {
            // DeleteSubKeyTree throws when the key is absent or access is denied; the empty catch
            // lets startup continue in both cases.
            try
            {
                // Loesche bestehenden alten Eintrag
                Registry.ClassesRoot.DeleteSubKeyTree(string.Format(@"{0}\shell\{1}", "Directory", "IXVORO Context Menu"));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Deletes every file in the folder, not its subfolders, whose name matches "TORDEREL
        /// Scan*.lnk". If GetFiles itself throws, the exception goes to the caller.
        /// </summary>
        public static void DeleteWildcardShortcuts(String folder)
        {
            string[] files = Directory.GetFiles(folder, "TORDEREL Scan*.lnk");
            FileInfo fileInfo;

            foreach (string shortcut in files)
            {
                fileInfo = new FileInfo(shortcut);

                if (fileInfo.Exists)
                {
                    // A shortcut that cannot be deleted is skipped so the remaining ones are still
                    // tried.
                    try
                    {
                        fileInfo.Delete();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Runs only after the user confirms. Then it cleans shortcuts and tasks and hands the
        /// product removal to a batch file, so the removal can continue after this process exits.
        /// </summary>
        public static void DoUninstall(ILogging logger)
        {
            try
            {
                if (MessageBox.Show("Wollen sie das Programm Belegtransfer wirklich deinstallieren?", "Uninstall Belegtransfer", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return ;
                }

                // Fixed name in the user's temp folder, so a file of that name from an earlier run
                // is overwritten.
                string filename = System.IO.Path.GetTempPath() + @"update.bat";
                
                // ReadSubKey prefers the current-user key. Only a non-empty product code leads to
                // the shortcut, task and batch steps.
                string ProductCode = MyRegistry.ReadSubKey("IXVORO_BelegTransfer", "ProductCode");
                if(!"".Equals(ProductCode))
                {
                    object arg;
                    string desktopFolder=null;

                    try
                    {
                        // alle Shortcuts entfernen
                        arg = "AllUsersDesktop";
                        // The WSH COM object resolves the all-users desktop path; if it fails, the
                        // error is logged and the per-user desktop below is still cleaned.
                        IWshRuntimeLibrary.WshShell wshShell = new IWshRuntimeLibrary.WshShellClass();
                        desktopFolder = wshShell.SpecialFolders.Item(ref arg).ToString();
                        DeleteWildcardShortcuts(desktopFolder);
                    }
                    catch (Exception e)
                    {
                        logger.Log(LevTypes.trcErr, "DoUninstall() Belegtransfer: " + e);
                    }


                    // Delete user's shortcuts
                    desktopFolder = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    // Unlike the all-users call, this has no own try, so an exception here goes to
                    // the outer catch and the tasks and batch file are skipped.
                    DeleteWildcardShortcuts(desktopFolder);

                    // loesche Tasks
                    IxvoroScedularTask task = new IxvoroScedularTask();
                    // One task object is reused: Init selects a task by name before each
                    // TaskLoeschen. Separate try blocks ensure a failure on the first task does
                    // not keep the second from being deleted.
                    try
                    {
                        task.Init("Belegtransfer - Sendetermine verwalten");
                        task.TaskLoeschen();
                    }
                    catch (Exception e)
                    {
                        logger.Log(LevTypes.trcErr, "DoUninstall() TaskLoeschen Constanten.TASK_NAME_SENDEN: " + e);
                    }
                    try
                    {
                        task.Init("Belegtransfer - Belegtypen aktualisieren");
                        task.TaskLoeschen();
                    }
                    catch (Exception e)
                    {
                        logger.Log(LevTypes.trcErr, "DoUninstall() TaskLoeschen Constanten.TASK_NAME_BELEGTYP: " + e);
                    }


                    // Uninstall over Windows Installer Command Line
                    string oldfile = "";
                    // Two pings to localhost take about one second, giving this process time to
                    // return from Main before msiexec /x removes the product with reduced UI
                    // (/qr). rd then removes the program folder.
                    oldfile = oldfile + "@echo off\r\n";
                    // ping is used for delay
                    oldfile = oldfile + "ping localhost -n 2\r\n";
                    // Uninstall
                    oldfile = oldfile + "msiexec.exe /x " + ProductCode + " /qr \r\n";

                    // remove files
                    oldfile = oldfile + "rd \"" + Application.StartupPath + "\" \r\n";

                    StreamWriter w = new StreamWriter(filename);
                    w.Write(oldfile);
                    w.Close();

                    System.Diagnostics.ProcessStartInfo st = new System.Diagnostics.ProcessStartInfo();
                    // The batch window is hidden, and Start does not wait, so DoUninstall returns
                    // while the batch is still running.
                    st.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                    st.FileName = filename;
                    st.Arguments = "";

                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    p.StartInfo = st;
                    p.Start();
                }
            }
            catch(Exception e)
            {
                // Any exception not caught by an inner block ends the uninstall here, and it is
                // only logged.
                logger.Log(LevTypes.trcErr, "DoUninstall() Belegtransfer: " + e);
            }
        }
    }

}

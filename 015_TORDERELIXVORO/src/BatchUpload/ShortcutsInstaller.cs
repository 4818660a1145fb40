/*
 * Runs as a setup custom action: Install validates the target, cleans up leftovers from an earlier
 * install, creates the chosen shortcuts and writes values under the "IXVORO_BelegTransfer" registry
 * key, while Uninstall and Rollback undo shortcuts and settings. The install directory is always
 * derived from this assembly's own location, and the lazily cached properties supply the shortcut
 * name, target, description and version to every step. Order matters: ProgPfad from the previous
 * install is read and compared before Install overwrites it, and Uninstall reads it before
 * deleting the key so it can write it back. Any exception thrown from Install aborts the setup.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Runtime.InteropServices;
using Microsoft.Win32;

using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.Environments;
using TORDEREL.IXVORO.TaskScheduler;
using TORDEREL.IXVORO.UPLOAD;


using IWshRuntimeLibrary; // COM SHELL objects like Special folders and shortcuts


namespace TORDEREL.IXVORO.BatchUpload
{
    /// <summary>
    /// RunInstaller(true) lets the installation framework find this class; it then calls Install,
    /// Uninstall or Rollback with the shared savedState dictionary.
    /// </summary>
    [RunInstaller(true)]
    public class ShortcutsInstaller : Installer
    {
        #region Members

        //Member zum Anlegen des ShortCut
        private string _location = null;
        /// <summary>
        /// Like _location above, these fields stay null until their property getter first runs,
        /// then keep that value for the lifetime of the installer instance.
        /// </summary>
        private string _name = null;
        private string _description = null;
        private string _version = null;


        #endregion

        #region WIN32 API Functions

        /// <summary>
        /// The member order follows the numeric results of the Win32 GetDriveType call (0 through
        /// 6), so a plain cast maps the result, e.g. 4 becomes Remote and 5 becomes CDROM.
        /// </summary>
        private enum VolumeTypes
        {
            Unknown,
            Invalid,
            Removable,
            Fixed,
            Remote,
            CDROM,
            RAMDisk
        }

        /// <summary>
        /// returns the type of the volume
        /// </summary>
        /// <param name="driveLetter">drive: e.g. "c:" OR "z:\\"</param>
        /// <returns>native return value from GetDriveType()</returns>
        [DllImport("kernel32.dll")]
        public static extern long GetDriveType(string driveLetter);

        #endregion

        #region Properties

        /// <summary>
        /// Senden an Folder
        /// </summary>
        private string SendenAnFolder
        {
            get
            {
                // Per-user Send To folder of the account running the setup; the trailing backslash
                // is harmless because CreateShortcut joins paths with Path.Combine.
                return Environment.GetFolderPath(Environment.SpecialFolder.SendTo) + @"\";
            }
        }

        /// <summary>
        /// Autostart Folder
        /// </summary>
        /// <value></value>
        private string AutoStartFolder
        {
            get
            {
                // Per-user startup folder, used as the fallback when the all-users startup folder
                // cannot be resolved through the shell.
                return Environment.GetFolderPath(Environment.SpecialFolder.Startup) + @"\";
            }
        }

        /// <summary>
        /// Quicklaunch folder path. Depends on logged in user!!!
        /// </summary>
        /// <value>Quicklaunch path</value>
        private string QuickLaunchFolder
        {
            get
            {
                // Built under the roaming application data folder of the current account; the
                // folder is not checked for existence here.
                return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Microsoft\Internet Explorer\Quick Launch";
            }
        }

        /// <summary>
        /// gets location of executing assembly which will be the target of the created ShortCut
        /// </summary>
        /// <value></value>
        private string ShortcutTarget
        {
            get
            {
                if (_location == null)
                {
                    // This is the file of the assembly that contains this installer, so its
                    // directory is also what Install treats as the installation directory (dir and
                    // ProgPfad).
                    _location = Assembly.GetExecutingAssembly().Location;
                }
                return _location;
            }
        }

        /// <summary>
        /// Name of the file (without extension) used for the ShortCut
        /// </summary>
        /// <value></value>
        private string ShortcutName
        {
            get
            {
                if (_name == null)
                {
                    // The same fixed name is used when creating and when deleting shortcuts, so
                    // the file "Belegtransfer V.3.2.lnk" must keep this name for cleanup to find
                    // it again.
                    _name = "Belegtransfer V.3.2";
                }
                return _name;
            }
        }

        /// <summary>
        /// Description of the ShortCut (shown on mouse over). Default: AssemblyDescription
        /// </summary>
        /// <value></value>
        private string ShortcutDescription
        {
            get
            {
                if (_description == null)
                {
                    Assembly myself = Assembly.GetExecutingAssembly();
                    // If the assembly has no AssemblyDescription attribute, d is empty and d[0]
                    // throws; the empty catch swallows that and leaves _description null.
                    try
                    {
                        object[] d = myself.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                        _description = ((AssemblyDescriptionAttribute)d[0]).Description;
                    }
                    catch
                    {
                    }
                    // Missing or whitespace-only descriptions fall back to the shortcut name, e.g.
                    // no attribute at all gives "Belegtransfer V.3.2".
                    if (_description == null || _description.Trim() == string.Empty)
                    {
                        _description = ShortcutName;
                    }
                }
                return _description;
            }
        }

        /// <summary>
        /// Version of the program written to the registry
        /// </summary>
        /// <value></value>
        private string ShortcutVersion
        {
            get
            {
                if (_version == null)
                {
                    // Written to the registry as "Version" during Install.
                    _version = "V.3.2";


                }
                return _version;
            }
        }

        #endregion

        #region Installer Methods

        public override void Install(IDictionary savedState)
        {
            // The base call runs the framework's own install step first; any exception thrown
            // later in this method fails the setup and leads to Rollback.
            base.Install(savedState);


            // Directory of the installed assembly, e.g. "C:\Programme\Belegtransfer\App.exe" gives
            // "C:\Programme\Belegtransfer".
            string dir = getDir(ShortcutTarget);

            #region Vorhandensein von .NET 1.1 prüfen

            // Wenn die ".NET 1.1"-Laufzeitumgebung nicht vorhanden ist, Installation abbrechen!
            IEnvironment environment = new FrameworkVersionDetection();
            // Throwing here stops the setup before anything is changed on disk or in the registry.
            if (environment != null)
            {
                if (!environment.IsDotnetInstalled())
                {
                    throw new Exception(string.Format("Installieren Sie zuert das Dotnet-Laufzeitsystem 1.1 oder 2.0! Das 'Microsoft .NET Framework Version 1.1 Redistributable' Package finden Sie im Downloadbereich von www.microsoft.com"));
                }
            }
            #endregion

            #region ReadOnly

            // Checked before any cleanup or shortcut creation, so choosing a CD or network drive
            // leaves the system untouched.
            if (this.IsCDOrNetzDrive(dir))
            {
                throw new Exception(string.Format("Sie haben ein CDROM bzw. ein Netzlaufwerk ausgewählt. Das Programm kann aber nur lokal an Ihrem Arbeitsplatz installiert werden. Bitte ändern Sie das Verzeichnis: {0}\n\nBelege können von einem Netzlaufwerk in die Belegverwaltung online übertragen werden.", dir, this.GetType()));
            }

            #endregion

            /*----------------- Verzeichnis des Anwenders ----------------------------------*/

            string oldExe = MyRegistry.ReadSubKey("IXVORO_BelegTransfer", "ProgPfad");
            // ProgPfad holds the directory of an earlier install; an empty value is treated as no
            // earlier install. Cleanup only runs when an earlier install lives in a different
            // directory, and it must happen here because ProgPfad is overwritten with dir further
            // below.
            if (!"".Equals(oldExe) && !dir.Equals(oldExe))
            {
                #region Task entfernen
                // Tasks aus alter Version entfernen
                IxvoroScedularTask obsoleteTasks = new IxvoroScedularTask();
                // The same task object is re-initialised with each task name before its delete
                // call, so both named tasks are handled in turn.
                obsoleteTasks.Init("Belegtransfer - Sendetermine verwalten");
                obsoleteTasks.TaskLoeschen();
                obsoleteTasks.Init("Belegtransfer - Belegtypen aktualisieren");
                obsoleteTasks.TaskLoeschen();
                #endregion

                #region Shortcut entfernen
                // Verknuepfungen von alter Version löschen
                // desktop
                string folder = "";
                // A failure resolving the all-users desktop is swallowed, so the current user's
                // desktop is still cleaned right after.
                try
                {
                    object SpecialFolder = "AllUsersDesktop";
                    WshShell shell = new WshShell();
                    folder = ((IWshRuntimeLibrary.IWshShell3)shell).SpecialFolders.Item(ref SpecialFolder).ToString();
                    IXVOROUploadApp.DeleteWildcardShortcuts(folder);
                }
                catch (Exception)
                {
                }
                folder = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                IXVOROUploadApp.DeleteWildcardShortcuts(folder);
                #endregion
            }

            #region Scan-Modul

            // The check shows its own message when the viewer is missing, so the user sees that
            // message before this question.
            if (!this.isDokumentViewerInstalliert())
            {
                DialogResult res = MessageBox.Show(string.Format("Der TORDEREL Dokumentviewer ist nocht nicht installiert. Dieser ist zwingend notwendig für das Scanmodul. Wollen Sie den TORDEREL-Dokumentviewer jetzt installieren?"),
                  "Belegtransfer V.3.2",
                  MessageBoxButtons.YesNo,
                  MessageBoxIcon.Asterisk);
                // Only an affirmative answer starts the download; declining continues the
                // installation without the viewer.
                if (res == DialogResult.OK || res == DialogResult.Yes)
                {
                    //Der Browser öffnet sich und ladet den Dokumentviewer runter
                    try
                    {
                        // StartApplication uses shell execute, so the address opens in the default
                        // handler; with waitForExit true the setup blocks only if a process object
                        // is returned.
                        StarterUtils.StartApplication("http://downloads.example/dokumentviewer", "", false, true);
                    }
                    catch (Exception)
                    {
                        // A failed launch is reported but not rethrown, so the viewer stays
                        // optional for the installation.
                        MessageBox.Show(string.Format("Der TORDEREL Dokumentviewer konnte nicht installiert werden. Die Installation wird fortgesetzt. Bitte rufen Sie die Adresse: \"http://downloads.example/dokumentviewer\" direkt aus dem Browser auf!"),
                        "Belegtransfer V.3.2",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    }

                }
            }

            #endregion

            #region Parameter

            // All six keys must be present in the installer context parameters (command line or
            // custom action data); a missing key throws and aborts the setup.
            if (!Context.Parameters.ContainsKey("ALLUSERS"))
            {
                throw new Exception(string.Format("Der Parameter {0} wird in der Klasse {1} nicht unterstützt.", "ALLUSERS", this.GetType()));
            }
            if (!Context.Parameters.ContainsKey("DESKTOP_SHORTCUT"))
            {
                throw new Exception(string.Format("Der Parameter {0} wird in der Klasse {1} nicht unterstützt.", "DESKTOP_SHORTCUT", this.GetType()));
            }
            if (!Context.Parameters.ContainsKey("DESKTOP_SHORTCUT2"))
            {
                throw new Exception(string.Format("Der Parameter {0} wird in der Klasse {1} nicht unterstützt.", "DESKTOP_SHORTCUT2", this.GetType()));
            }
            if (!Context.Parameters.ContainsKey("QUICKLAUNCH_SHORTCUT"))
            {
                throw new Exception(string.Format("Der Parameter {0} wird in der Klasse {1} nicht unterstützt.", "QUICKLAUNCH_SHORTCUT", this.GetType()));
            }
            if (!Context.Parameters.ContainsKey("SENDEN_AN_SHORTCUT"))
            {
                throw new Exception(string.Format("Der Parameter {0} wird in der Klasse {1} nicht unterstützt.", "SENDEN_AN_SHORTCUT", this.GetType()));
            }
            if (!Context.Parameters.ContainsKey("AUTOSTART_SHORTCUT"))
            {
                throw new Exception(string.Format("Der Parameter {0} wird in der Klasse {1} nicht unterstützt.", "AUTOSTART_SHORTCUT", this.GetType()));
            }

            // Each flag is true whenever its value is non-empty, so "1" and even "0" turn the
            // option on and only an empty value turns it off.
            bool allUsers = Context.Parameters["ALLUSERS"] != string.Empty;           //  1 -> Für alle Anwender
            bool desktopShortcut = Context.Parameters["DESKTOP_SHORTCUT"] != string.Empty;    //  2 -> desktop shortcut
            bool desktopScanShortcut = Context.Parameters["DESKTOP_SHORTCUT2"] != string.Empty;    //  2 -> desktop shortcut fuer Scan-Anwendung
            bool quicklaunchShortcut = Context.Parameters["QUICKLAUNCH_SHORTCUT"] != string.Empty;  //  3 -> quicklaunch shortcut
            bool sendenAnShortcut = Context.Parameters["SENDEN_AN_SHORTCUT"] != string.Empty;             //  4 -> Senden an shortcut
            bool autoStartShortcut = Context.Parameters["AUTOSTART_SHORTCUT"] != string.Empty;          //  5 -> Autostart shortcut

            #endregion

            #region Verknuepfung im Programmenue anlegen
            // A null result means no matching program folder was found, and the start-menu
            // shortcuts are silently skipped.
            string startMenueDir = getTORDERELProgrammStartMenuPfad();
            if (startMenueDir != null)
            {
                startMenueDir += @"\Belegtransfer";
                if (!Directory.Exists(startMenueDir))
                {
                    Directory.CreateDirectory(startMenueDir);
                }
                // The scan executable is expected next to this assembly; its file name is also
                // passed as the icon file, which CreateShortcut resolves in the target's
                // directory.
                this.CreateShortcut(startMenueDir, "Belege Scannen und Übertragen", Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"/TORDEREL.IXVORO.Scan.exe", "TORDEREL.IXVORO.Scan.exe", null, "TORDEREL Scan-Modul V.3.2");
                this.CreateShortcut(startMenueDir, "Belegtransfer in die Belegverwaltung online", ShortcutTarget, null, null, ShortcutDescription);
            }
            #endregion

            #region Verknuepfung auf Desktop

            // The all-users desktop is used only when ALLUSERS is set and the shell lookup
            // succeeds; a failed or empty lookup falls back to the current user's desktop.
            if (desktopShortcut)
            {
                string desktop = null;
                if (allUsers)
                {
                    // Add shortcut to desktop
                    try
                    {
                        object SpecialFolder = "AllUsersDesktop";
                        WshShell shell = new WshShell();
                        desktop = ((IWshRuntimeLibrary.IWshShell3)shell).SpecialFolders.Item(ref SpecialFolder).ToString();
                    }
                    catch
                    {
                    }
                }
                if (desktop == null || "".Equals(desktop))
                {
                    desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                }
                this.CreateShortcut(desktop, this.ShortcutName, this.ShortcutTarget, null, null, this.ShortcutDescription);
            }

            // Same folder choice as the main desktop shortcut, repeated for the scan module
            // shortcut.
            if (desktopScanShortcut)
            {
                string desktop = null;
                if (allUsers)
                {
                    // Add shortcut to desktop
                    try
                    {
                        object SpecialFolder = "AllUsersDesktop";
                        WshShell shell = new WshShell();
                        desktop = ((IWshRuntimeLibrary.IWshShell3)shell).SpecialFolders.Item(ref SpecialFolder).ToString();
                    }
                    catch
                    {
                    }
                }
                if (desktop == null || "".Equals(desktop))
                {
                    desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                }
                this.CreateShortcut(desktop, "TORDEREL Scan-Modul V.3.2", Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"/TORDEREL.IXVORO.Scan.exe", "TORDEREL.IXVORO.Scan.exe", null, "TORDEREL Scan-Modul V.3.2");
            }
            #endregion

            #region Verknuepfung im Quicklaunch ausfuehren
            if (quicklaunchShortcut)
            {
                this.CreateShortcut(QuickLaunchFolder, this.ShortcutName, this.ShortcutTarget, null, null, this.ShortcutDescription);
            }
            #endregion

            #region Menueeintrag 'Senden An' ausfuehren
            if (sendenAnShortcut)
            {
                // Windows appends the selected files' paths after the "/d" argument when the user
                // sends files to this shortcut.
                this.CreateShortcut(SendenAnFolder, this.ShortcutName, this.ShortcutTarget, null, "/d", this.ShortcutDescription);
            }
            #endregion
			
			#region RegistryEntry

			// ProgPfad now records the current directory, which the next Install compares against
			// when it decides whether to remove leftovers.
			MyRegistry.WriteSubkey("IXVORO_BelegTransfer", "Version", ShortcutVersion);
			MyRegistry.WriteSubkey("IXVORO_BelegTransfer", "Anwendung", this.ShortcutTarget);
			MyRegistry.WriteSubkey("IXVORO_BelegTransfer", "ProgPfad", dir);

			// The full list path is built the same way as in ReadFileListe: application data
			// folder, then LISTEDATAFIX, then LISTEDATA.
			MyRegistry.WriteSubkey("IXVORO_BelegTransfer", "Verzeichnisliste", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Constanten.LISTEDATAFIX + Constanten.LISTEDATA);
			MyRegistry.WriteSubkey("IXVORO_BelegTransfer", "ListDatei", Constanten.LISTEDATA);
			MyRegistry.WriteSubkey("IXVORO_BelegTransfer", "FixPfadAnteil", Constanten.LISTEDATAFIX);
			MyRegistry.WriteSubkey("IXVORO_BelegTransfer", "ProductCode", "{EC561A24-754E-44F1-B76F-2FDA3DF9E912}");
			MyRegistry.WriteSubkey("IXVORO_BelegTransfer", "UpgrateCode", "{883E73F1-DD3C-4FD6-838C-9A4FFB591081}");
			MyRegistry.WriteSubkey("IXVORO_BelegTransfer", "UpgrateVersion", "2.03");

			#endregion

            #region Verknuepfung im Autostartverzeichnis

            // The autostart shortcut starts the main executable with "/w"; its icon file name is
            // resolved in the install directory.
            if (autoStartShortcut)
            {
                string autostart = null;
                if (allUsers)
                {
                    try
                    {
                        object SpecialFolder = "AllUsersStartup";
                        WshShell shell = new WshShell();
                        autostart = ((IWshRuntimeLibrary.IWshShell3)shell).SpecialFolders.Item(ref SpecialFolder).ToString();
                    }
                    catch
                    {
                    }
                }
                if (autostart == null || "".Equals(autostart))
                {
                    autostart = this.AutoStartFolder;
                }
                this.CreateShortcut(autostart, "Verzeichnisüberwachung für die Belegverwaltung online", this.ShortcutTarget, "GetProxy11.exe", "/w", "Verzeichnisüberwachung für die Belegverwaltung online");
            }
            #endregion

        }

        public override void Uninstall(IDictionary savedState)
        {
            // The log files are removed first because DeleteProtokolle locates them through the
            // list file and its rows.
            base.Uninstall(savedState);

            DeleteProtokolle();

            DeleteAllShortcuts();

            // Nur den Schluessel mit dem Zielpfad stehenlassen.
            string path = MyRegistry.ReadSubKey("IXVORO_BelegTransfer", "ProgPfad");
            MyRegistry.DeleteSubKeys("IXVORO_BelegTransfer");
            MyRegistry.WriteSubkey("IXVORO_BelegTransfer", "ProgPfad", path);

            // With a null title, any process with this name counts as running; the user is only
            // told to close it, and the setup does not stop it.
            if (StarterUtils.ApplicationRunning("TORDEREL.IXVORO.BelegTransfer", null))
            {
                MessageBox.Show(string.Format("Die Anwendung 'Belegtransfer V.3.2' ist noch im Überwachungsmodus. Bitte beenden Sie nach der Deinstallation die Anwendung in der Icon-Leiste!"),
                                    "Belegtransfer V.3.2",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
            }

        }

        public override void Rollback(IDictionary savedState)
        {
            // All errors are swallowed so rollback never fails; unlike Uninstall, the registry
            // subkeys are removed entirely, ProgPfad included.
            try
            {
                base.Rollback(savedState);
                // remove shortcut from desktop, 
                // StartMenu and quicklaunch
                this.DeleteAllShortcuts();
                MyRegistry.DeleteSubKeys("IXVORO_BelegTransfer");
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Create a new ShortCut with given parameters
        /// </summary>
        /// <param name="folder">ShortCut creation folder</param>
        /// <param name="name">ShortCut name</param>
        /// <param name="target">ShortCut target</param>
        /// <param name="IconLocation">Icon Name aus dem Belegtransfer-Verzeichnis</param>
        /// <param name="parameter">ShortCut extra parameters</param>
        /// <param name="description">ShortCut description</param>
        private void CreateShortcut(string folder, string name, string target, string IconLocation, string parameter, string description)
        {
            // The shortcut file is name plus ".lnk" inside folder; the shell reuses an existing
            // shortcut at that address and overwrites it on Save.
            string shortcutAddress = Path.Combine(folder, name + ".lnk");
            try
            {
                // Any failure is shown in a message box with the full exception and then ignored,
                // so one failed shortcut does not abort the setup.
                WshShell shell = new WshShellClass();
                IWshShortcut shortcut = (IWshShortcut)shell.CreateShortcut(shortcutAddress);
                shortcut.TargetPath = target;
                shortcut.Description = description;
                if (parameter != null)
                {
                    shortcut.Arguments = parameter;
                }

                // With an icon file name, the icon comes from that file in the target's directory,
                // e.g. target "C:\Prog\App.exe" and "Scan.exe" give "C:\Prog\Scan.exe,0";
                // otherwise the target's own first icon is used.
                if (IconLocation != null)
                {
                    shortcut.IconLocation = getDir(target) + @"\" + IconLocation + ",0";
                }
                else
                {
                    shortcut.IconLocation = target + ",0";
                }
                // The shortcut starts the program in its own installation directory.
                shortcut.WorkingDirectory = getDir(target);
                shortcut.Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Die Verknüpfung \"{0}\" konnte nicht angelegt werden .\n\n{1}", shortcutAddress, ex.ToString()), "Verknüpfung anlegen", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private static string getDir(string pfad)
        {
            // Returns the part before the last separator, e.g. "C:\A\b.exe" gives "C:\A".
            return System.IO.Path.GetDirectoryName(pfad);
        }

        /// <summary>
        /// Delete all possible shortcuts
        /// </summary>
        private void DeleteAllShortcuts()
        {
            // Start->programm
            string programStartMenuFolder = null;

            // Desktop all user
            string desktopFolder = null;
            // autostart
            string autostart_Folder = null;

            // All all-users lookups share one try block: if resolving the desktop fails, the
            // startup cleanup and the start-menu search are skipped and programStartMenuFolder
            // stays null.
            try
            {
                object SpecialFolder = "AllUsersDesktop";
                WshShell dshell = new WshShellClass();
                desktopFolder = ((IWshRuntimeLibrary.IWshShell3)dshell).SpecialFolders.Item(ref SpecialFolder).ToString();

                this.DeleteShortcut(desktopFolder, this.ShortcutName);
                // Verknuepfungen alter Versionen entfernen
                this.DeleteShortcut(desktopFolder, "TORDEREL-Scanmodul V.3.0A");
                this.DeleteShortcut(desktopFolder, "TORDEREL Scan-Modul V.3.2");

                SpecialFolder = "AllUsersStartup";
                autostart_Folder = ((IWshRuntimeLibrary.IWshShell3)dshell).SpecialFolders.Item(ref SpecialFolder).ToString();
                this.DeleteShortcut(autostart_Folder, "Verzeichnisüberwachung für die Belegverwaltung online");
                // Torderel-Programm verzeichnis suchen
                programStartMenuFolder = getTORDERELProgrammStartMenuPfad();

            }
            catch (Exception)
            {
            }
            if (programStartMenuFolder != null)
            {
                // Deletes the shortcut directly in the program folder, then recursively deletes
                // the Belegtransfer subfolder together with every shortcut Install placed there.
                this.DeleteShortcut(programStartMenuFolder, this.ShortcutName);
                programStartMenuFolder += @"\Belegtransfer";
                if (Directory.Exists(programStartMenuFolder))
                {
                    try
                    {
                        Directory.Delete(programStartMenuFolder, true);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // Per-user locations are always cleaned, whatever options were chosen at install time;
            // DeleteShortcut does nothing when a file is missing.
            desktopFolder = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            this.DeleteShortcut(desktopFolder, this.ShortcutName);
            // Verknuepfungen alter Versionen entfernen
            this.DeleteShortcut(desktopFolder, "TORDEREL-Scanmodul V.3.0A");
            this.DeleteShortcut(desktopFolder, "TORDEREL Scan-Modul V.3.2");
            this.DeleteShortcut(this.QuickLaunchFolder, this.ShortcutName);
            this.DeleteShortcut(this.SendenAnFolder, this.ShortcutName);
            this.DeleteShortcut(this.AutoStartFolder, "Verzeichnisüberwachung für die Belegverwaltung online");
        }

        /// <summary>
        /// Verknuepfungen löschen 
        /// </summary>
        /// <param name="folder">directory</param>
        /// <param name="name">Name der Verknüpfung</param>
        private void DeleteShortcut(string folder, string name)
        {
            // Uses the same name-plus-".lnk" rule as CreateShortcut; missing files are skipped and
            // delete errors are swallowed.
            string shortcutAddress = Path.Combine(folder, name + ".lnk");
            FileInfo info = new FileInfo(shortcutAddress);
            if (info.Exists)
            {
                try
                {
                    info.Delete();
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Read the File in the List
        /// </summary>
        /// <returns>ArrayList</returns>
        private System.Collections.ArrayList ReadFileListe()
        {
            // Deserializes the XML list file from the application data folder and returns its
            // AuftragsListe; any exception is rethrown to the caller.
            ListViewObject inputObject = null;
            try
            {
                string pfad = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Constanten.LISTEDATAFIX;
                if ((File.Exists(pfad + Constanten.LISTEDATA)))
                {
                    inputObject = new ListViewObject();
                    inputObject = (ListViewObject)ObjectXMLSerializer.Load(inputObject, (pfad + Constanten.LISTEDATA));
                }

                return inputObject.AuftragsListe;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #region Protokolle
        /// <summary>
        /// Prtokolle werden Gelösch.
        /// </summary>
        private void DeleteProtokolle()
        {
            try
            {

                string strPfad = null;
                // The log files are expected in a fixed path below the application data folder.
                string strLogPfad = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                strLogPfad += @"\TORDEREL\DATEN\Belegtransfer\LOG\V1.0\";
                // Any failure reading the list, or deleting a file, ends the whole method
                // silently, so the remaining log files stay on disk.
                ArrayList listViewSatze = ReadFileListe();
                if (listViewSatze != null)
                {
                    foreach (ListViewRow listviewSatz in listViewSatze)
                    {
                        // One log file per list row, named from the row's berater, mandant and
                        // auftrag values followed by XML_PROTFILE_NAME, as ProtokollFile writes it.
                        strPfad = strLogPfad + "P_" + listviewSatz.berater + "_" + listviewSatz.mandant + "_" + listviewSatz.auftrag + Constanten.XML_PROTFILE_NAME;
                        FileInfo fi = new FileInfo(strPfad);
                        if (fi.Exists)
                        {
                            fi.Delete();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Start-Menü Programme im Startmenü
        /// <summary>
        /// Ermittelt das TORDEREL-Programmverzeichnis
        /// </summary>
        /// <returns></returns>
        private string getTORDERELProgrammStartMenuPfad()
        {

            // Locates the accounting program folder in the start menu; null means none was found.
            string strTORDERELProgrammStartMenuPfad = null;
            string shellPfad = null;

            shellPfad = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // Goes up one level from the common application data folder, e.g. "C:\Dokumente und
            // Einstellungen\All Users\Anwendungsdaten" gives "C:\Dokumente und Einstellungen\All
            // Users", where the localized start menu is looked for.
            shellPfad = Path.GetDirectoryName(shellPfad);
            if (Directory.Exists(shellPfad + @"\Startmenü\Programme"))
            {
                shellPfad += @"\Startmenü\Programme";
                // The vendor subfolder is optional, but a result is only set when the accounting
                // subfolder exists; if the first start-menu folder exists without it, the other
                // branches are not tried and null is returned.
                if (Directory.Exists(shellPfad + @"\Torderel"))
                {
                    shellPfad += @"\Torderel";
                }
                if (Directory.Exists(shellPfad + @"\Rechnungswesen und Jahresabschluss"))
                {
                    shellPfad += @"\Rechnungswesen und Jahresabschluss";
                    strTORDERELProgrammStartMenuPfad = shellPfad;
                }
            }
            else
            {
                // Second attempt below the current user's application data folder, with the same
                // subfolder rules.
                shellPfad = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                if (Directory.Exists(shellPfad + @"\Startmenü\Programme"))
                {
                    shellPfad += @"\Startmenü\Programme";
                    if (Directory.Exists(shellPfad + @"\Torderel"))
                    {
                        shellPfad += @"\Torderel";
                    }
                    if (Directory.Exists(shellPfad + @"\Rechnungswesen und Jahresabschluss"))
                    {
                        shellPfad += @"\Rechnungswesen und Jahresabschluss";
                        strTORDERELProgrammStartMenuPfad = shellPfad;
                    }
                }
                else
                {
                    // Last attempt: each logical drive in order is checked for the accounting
                    // folder under the ProgramData start menu, and the first drive that has it
                    // wins.
                    string[] drives = Environment.GetLogicalDrives();
                    for (int i = 0; i < drives.Length; i++)
                    {
                        if (Directory.Exists(drives[i] + @"\" + @"\ProgramData" + @"\" + @"\Microsoft" + @"\" + @"\Windows" + @"\" + @"\Start Menu" + @"\" + @"\Programs" + @"\" + @"\TORDEREL" + @"\" + @"\Rechnungswesen und Jahresabschluss"))
                        {
                            strTORDERELProgrammStartMenuPfad = drives[i] + @"\" + @"\ProgramData" + @"\" + @"\Microsoft" + @"\" + @"\Windows" + @"\" + @"\Start Menu" + @"\" + @"\Programs" + @"\" + @"\TORDEREL" + @"\" + @"\Rechnungswesen und Jahresabschluss";
                            break;
                        }
                    }
                }
            }

            return strTORDERELProgrammStartMenuPfad;
        }


        /// <summary>
        /// Prüft,ob der Dokumentviewer installiert ist.
        /// </summary>
        /// <returns></returns>
        private bool isDokumentViewerInstalliert()
        {
            // The component key is opened below LocalMachine; a missing key shows a message and
            // returns false, and any existing key counts as installed.
            string mylocation = "SOFTWARE\\\\DATEVeG\\\\Components\\\\" + "R0000063" + "\\\\Versions\\\\1.0";
            RegistryKey subkey = Registry.LocalMachine.OpenSubKey(mylocation, true);
            if (subkey == null)
            {
                MessageBox.Show("Der Dokumentviewer ist nicht installiert!", "Belegtransfer V.3.2");
                return false;
            }

            string compVersion = (string)subkey.GetValue("CompVersion");
            return true;

        }
        #endregion

        #region Überprüfung auf Read-Only-Datenträger mit .NET

        /// <summary>
        /// Prüft, ob der String ein CD-Laufwerk oder Netzlaufwerk enthält
        /// </summary>
        /// <param name="selectedPath">der selektierte Pfad</param>
        /// <returns>true -> Selektion ist:     Netzwerk oder CD
        ///         false-> Selektion ist kein Netzwerk oder CD </returns>
        private bool IsCDOrNetzDrive(string selectedPath)
        {
            // Null, empty or whitespace-only paths count as a local drive and return false.
            if (selectedPath != null && selectedPath.Trim().Length > 0)
            {
                // The first two characters and a backslash form the root, e.g. "D:\Programme" gives
                // "d:\"; only the CDROM (5) and Remote (4) results are reported as true.
                VolumeTypes volumeType = (VolumeTypes)(int)GetDriveType(selectedPath.ToLower().Substring(0, 2) + "\\");
                return volumeType == VolumeTypes.CDROM || volumeType == VolumeTypes.Remote;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #endregion


    }
}

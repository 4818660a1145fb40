/*
 * Holds static file-system helpers for the transfer client, plus a few IMyFileUtils members that
 * keep per-consultant and per-client status in small XML files. Directory locks, named after the
 * Windows user, and file locks, named as the file plus an extension, are created, checked and
 * removed by paired create, exist and delete methods. istSperrDateiVorhanden combines both kinds
 * of lock when deciding whether a folder is busy. isIxvoroFile, isLogbuchFile and isBearbeitenFile
 * decide which files are counted or transferred, and they use existGuidFile so that a file with a
 * .ids sidecar is treated as already handled. Proxy and monitoring settings are serialized with
 * ObjectXMLSerializer into the data directory, while readJobXMLFile, isJobXMLDa and countIxvoroFiles
 * share one static lock object.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Text.RegularExpressions;
using System.Drawing;
using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;
using System.Security.Permissions;
using System.Security;
using System.Runtime.InteropServices;
using System.Collections;
using System.Reflection;
using System.Collections.Generic;

namespace TORDEREL.IXVORO
{
	/// <summary>
	/// Zusammenfassung für FileUtilities.
	/// </summary>
	/// 
	[ServiceAttribute(LazyCreation=true, Promote=true)]
	public class FileUtilities : IMyFileUtils
	{
		/// <summary>
		/// The classic Windows path limit. It is the buffer size for GetWindowsDirectory and also
		/// the length at which MoveFile starts rerouting the target.
		/// </summary>
		private static int MAX_PATH = 260;
        /// <summary>
        /// Shared by isJobXMLDa, readJobXMLFile and countIxvoroFiles, so these three never run at the
        /// same time on different threads of this process. It has no effect across processes.
        /// </summary>
        private static Object _lockObject = new Object();
        /// <summary>
        /// Operation code and flags for SHFileOperation: a delete that may go to the recycle bin
        /// and shows no confirmation dialog. MoveToPapierkorb combines them.
        /// </summary>
        const int FO_DELETE = 3;
        const int FOF_ALLOWUNDO = 0x40;
        const int FOF_NOCONFIRMATION = 0x0010;

        /// <summary>
        /// Stored by the constructor. readJobXMLFile gets its message box through
        /// MyServiceProvider.getInstance() rather than through this field.
        /// </summary>
        private IServiceProvider provider;	// the service provider

        /// <summary>
        /// Fills the buffer with the Windows directory and returns its length, or 0 on failure.
        /// Because SetLastError is true, the error code is then available through
        /// Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError=true)]
        static extern uint GetWindowsDirectory([Out] System.Text.StringBuilder lpBuffer, uint uSize);
		
        /// <summary>
        /// Managed mirror of the shell's SHFILEOPSTRUCT. The field order and types must stay as
        /// they are, because the struct is passed by reference to SHFileOperation and read field by
        /// field in that layout. CharSet.Auto chooses the platform character set for the string
        /// fields.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,  CharSet=CharSet.Auto, Pack=1)]
        public struct SHFILEOPSTRUCT 
        {   
            public IntPtr hwnd;
            [MarshalAs(UnmanagedType.U4)]       public int    wFunc;              
            public string pFrom;          
            public string    pTo;          
            public short  fFlags;         
            [MarshalAs(UnmanagedType.Bool)]       public bool   fAnyOperationsAborted; 
            public IntPtr hNameMappings; 
            public string lpszProgressTitle;   
        }

        /// <summary>
        /// Runs the shell file operation described by FileOp and returns 0 on success.
        /// MoveToPapierkorb ignores the result.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        static extern Int32 SHFileOperation(ref SHFILEOPSTRUCT FileOp);

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="myProvider"></param>
		internal FileUtilities(IServiceProvider myProvider)
		{
			provider = myProvider;
		}
		
		/// <summary>
		/// Enumeration for FileDate Precision
		/// </summary>
		public enum FileDatePrecision
		{
			/// <summary>
			/// Each value is the number of characters taken from the time string "HHmmssfffffff".
			/// Day (0) adds no time, Hour (2) adds "HH", Minute (4) adds "HHmm" and Second (6) adds
			/// "HHmmss". Secondsf1 to Secondsf7 add one to seven fraction digits.
			/// </summary>
			Day = 0,
			Hour = 2,
			Minute = 4,
			Second = 6,
			Secondsf1 = 7,
			Secondsf2 = 8,
			Secondsf3 = 9,
			Secondsf4 = 10,
			Secondsf5 = 11,
			Secondsf6 = 12,
			Secondsf7 = 13
		}
		
		/// <summary>
		/// Returns 8-33 character long string as current date and time for file naming
		/// Format: "yyyyMMdd_HHmmssfffffff" 
		/// Precision with default value = 4; e.g. "yyyyMMdd_HHmm"
		/// </summary>
		/// <param name="dt">DateTime to convert</param>
		/// <param name="precision">File Date precision for options please see FileDatePrecision</param>
		/// <returns></returns>
		public static string BuildFileDateTimeStamp(DateTime dt, FileDatePrecision precision)
		{
			// Parsing the enum's own name back gives its underlying integer, which is the count of
			// time characters to keep. A cast value outside the named set, such as 14, parses from
			// its digits and then makes the Substring below throw, because the time string has
			// only 13 characters.
			int precisionCount = (int)System.Enum.Parse(typeof(FileDatePrecision), precision.ToString());
			string fileDate = "";			
			if (precisionCount > 0)
			{
				// Example: at 14:05:09.1234567 with Minute, the time string is "140509" followed
				// by seven fraction digits, and Substring(0, 4) keeps "1405". The result is the
				// date followed by "_1405". Secondsf7 keeps all 13 characters.
				fileDate = "_" + dt.ToString("HHmmssfffffff").Substring(0, precisionCount);
			}

			// Datum mit Uhrzeit (24h)
			string fileDateTime = dt.ToString("yyyyMMdd");
			// The date part is always eight digits. With Day precision no underscore is added, so
			// the result is only the date.
			return fileDateTime + fileDate;
		}
		
		/// <summary>
		///  Returns 8-33 character long string as current date and time for file naming
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static string BuildFileDateTimeStamp(DateTime dt)
		{
			// Minute is the default precision, which gives the date plus "_HHmm".
			return BuildFileDateTimeStamp(dt, FileDatePrecision.Minute);
		}			
		
		/// <summary>
		///  Returns date time now as 8-33 character long string
		/// </summary>
		/// <returns></returns>
		public static string BuildFileDateTimeStamp()
		{
			// Use the existing method above, passing in the current date and time
			return BuildFileDateTimeStamp(DateTime.Now);
		}		

		/// <summary>
		/// einen System-Pfad anlegen, wenn er noch nicht vorhanden ist.
		/// </summary>
		/// <param name="dir"></param>
		/// <returns></returns>
        public static bool createDir(string dir)
        {
            // Returns true when the directory already exists or was created, and false only when
            // creation failed. An existing file of the same name makes CreateDirectory throw,
            // which also ends up as false.
            if (!System.IO.Directory.Exists(dir))
            {
                // create the directory
                try
                {
                    System.IO.DirectoryInfo outPath = System.IO.Directory.CreateDirectory(dir);

                    if (!outPath.Exists)
                        return false;
                }
                catch (Exception)
                {
                    // is not the idea but it's better then a program crash
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Get Windows directory
        /// </summary>
        public static string GetWindowsDirectoryName()
        {
            System.Text.StringBuilder buffer = new System.Text.StringBuilder(FileUtilities.MAX_PATH + 1);
            // The buffer holds MAX_PATH characters plus the terminator. A zero return means the
            // call failed and is turned into an exception.
            if (GetWindowsDirectory(buffer, (uint)FileUtilities.MAX_PATH + 1) > 0)
            {
                return buffer.ToString();
            }
            else
            {
                // The message carries the Win32 error code of the failed call. Callers get a plain
                // Exception, not IXVOROHttpException.
                throw new Exception("Windows-Fehler " + Marshal.GetLastWin32Error() + " beim Ermitteln des Windows-Ordners");
            }
        }

        /// <summary>
        /// Get System directory
        /// </summary>
        public static string GetSystemDirectoryName()
        {
            return Environment.SystemDirectory;
        }

        /// <summary>
        /// Get Program directory
        /// </summary>
        public static string GetProgramDirectoryName()
        {
            return System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        }

        /// <summary>
        /// Get Desktop directory
        /// </summary>
        public static string GetDesktopDirectoryName()
        {
            return System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        }

        /// <summary>
        /// Get Favorites directory
        /// </summary>
        public static string GetFavoritesDirectoryName()
        {
            return System.Environment.GetFolderPath(Environment.SpecialFolder.Favorites);
        }

        /// <summary>
        /// Get Recent directory
        /// </summary>
        /// <returns></returns>
        public static string GetRecentDirectoryName()
        {
            return System.Environment.GetFolderPath(Environment.SpecialFolder.Recent);
        }

        /// <summary>
        /// Get Program directory
        /// </summary>
        public static string GetApplicationFolderName()
        {
            // Takes the folder of the process's entry assembly, not of this library.
            // GetEntryAssembly returns null when there is no managed entry assembly, and the
            // FileInfo constructor then throws.
            System.IO.FileInfo file = new System.IO.FileInfo(System.Reflection.Assembly.GetEntryAssembly().Location);
            return file.DirectoryName;
        }

        /// <summary>
        /// Entfernt/löscht ein DMS-Unterverzeinis
        /// </summary>
        /// <param name="subDir"></param>
        public static void deleteDMSDokorgSubDirectory(string subDir)
        {
            // Every step sits in one try block with an empty catch. Any failure, including a
            // locked job file, silently stops the remaining steps, and the caller gets no signal.
            try
            {
                // The read-only flag is cleared first because File.Delete refuses read-only files.
                // File.Delete does not complain when the job file is already gone.
                SetReadOnlyAttribute(subDir + "\\" + Constanten.JOBXMLFILE, false);
                System.IO.File.Delete(subDir + "\\" + Constanten.JOBXMLFILE);


                // The session lock for the job file is named after it with the lock extension
                // appended, and it is removed the same way.
                if (System.IO.File.Exists(subDir + "\\" + Constanten.JOBXMLFILE + Constanten.SES_SPERR_EXTENTION))
                {
                    SetReadOnlyAttribute(subDir + "\\" + Constanten.JOBXMLFILE + Constanten.SES_SPERR_EXTENTION, false);
                    System.IO.File.Delete(subDir + "\\" + Constanten.JOBXMLFILE + Constanten.SES_SPERR_EXTENTION);
                }

                System.IO.DirectoryInfo d = new System.IO.DirectoryInfo(subDir);
                // The folder is removed only if no files remain. A non-recursive Delete also fails
                // when subfolders exist, and the catch swallows that failure.
                if (d.GetFiles().Length == 0)
                {
                    d.Delete();
                }
            }
            catch (System.Exception)
            {
            }
        }
			
        /// <summary>
        /// Löscht alle Dateien im übergebenen Verzeichnis und seinen Unterverzeichnissen
        /// und entfernt die leer gewordenen Verzeichnisse.
        /// <param name="d">Das Verzeichnis, dessen Dateien gelöscht werden sollen.</param>
        /// </summary>
        public static void DeleteFileInSubDirOlderThan(String berater, String mandant, String auftrag, System.IO.DirectoryInfo d, _delFolderProgress progress)
        {
            // Works depth first: the files of d, then each subfolder recursively, then d itself if
            // it ended up empty. Every file is deleted and no timestamp is compared.
            System.IO.FileInfo[] files = d.GetFiles();

            foreach (System.IO.FileInfo f in files)
            {
                // A failure here, such as a read-only or locked file, is not caught and aborts the
                // whole recursive run. The progress callback runs only after a successful delete
                // and receives the full path of the removed file.
                f.Delete();
                if (progress != null)
                    progress(berater, mandant, auftrag, f.FullName);
            }

            System.IO.DirectoryInfo[] dirs = d.GetDirectories();

            foreach (System.IO.DirectoryInfo d1 in dirs)
            {
                // The same consultant, client and job values and the same callback are passed
                // down, so every level reports under one job.
                DeleteFileInSubDirOlderThan(berater, mandant, auftrag, d1, progress);
            }

            try
            {
                // Only the final folder removal is guarded. A folder that still holds entries, or
                // whose removal fails, stays in place, and the error text goes to the console.
                if (d.GetDirectories().Length == 0 && d.GetFiles().Length == 0)
                {
                    d.Delete();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Verzeichnis löschen
        /// </summary>
        public static void DeleteDirectorio(System.IO.DirectoryInfo d)
        {
            // Unlike DeleteFileInSubDirOlderThan, this method reports no progress and always
            // attempts to remove d at the end. Failures while deleting files still propagate to
            // the caller.
            System.IO.FileInfo[] files = d.GetFiles();

            foreach (System.IO.FileInfo f in files)
            {
                f.Delete();
            }

            System.IO.DirectoryInfo[] dirs = d.GetDirectories();

            foreach (System.IO.DirectoryInfo d1 in dirs)
            {
                DeleteDirectorio(d1);
            }

            try
            {
                // A non-recursive Delete is enough because the files and subfolders were removed
                // above. Any failure here, for example a file created in the meantime, is
                // swallowed.
                d.Delete();
            }
            catch (Exception)
            {
            }
        }
			
        /// <summary>
		/// Copy files to other directory
		/// </summary>
		/// <param name="Src">The directory to copy from</param>
		/// <param name="Dst">The directory to copy to</param>
		/// <param name="SrcFilterPattern">Filter for extension. If empty "" copy all files from directory</param>
		/// <param name="SubDir">Copy also subdirectories?</param> 
		public static void CopyDirectory(string Src, string Dst, string[] SrcFilterPattern, bool SubDir)
		{
			
			ArrayList aryList      = null;
			ArrayList dirArryList  = null;

			// A separator is appended so that file names can be joined directly onto Dst below. An
			// empty Dst makes the index -1 and throws.
			if (Dst[Dst.Length-1] != Path.DirectorySeparatorChar) 
			    Dst += Path.DirectorySeparatorChar;

			if (!Directory.Exists(Dst)) Directory.CreateDirectory(Dst);
			
			aryList      = new ArrayList();
			dirArryList  = new ArrayList();
			
			//  SrcFilterPattern-Array durchsuchen.
			for (int j=0; j< SrcFilterPattern.Length; j++)
			{
				// An empty pattern means copy everything: all files of Src are added, on top of
				// what GetFiles returns for that pattern. If several patterns match the same file,
				// it is added more than once, which only repeats the overwrite.
				if(SrcFilterPattern[j].CompareTo("")==0) 
				{
					aryList.AddRange(Directory.GetFiles(Src));
				}

				aryList.AddRange(Directory.GetFiles(Src, SrcFilterPattern[j]));
			}

			// Subfolders are listed once, whatever the patterns, and are used only when SubDir is
			// true.
			dirArryList.AddRange(Directory.GetDirectories(Src));


			foreach (string fileName in aryList)
			{
				// Files keep their names in Dst. An existing file of the same name is overwritten
				// because the last argument is true.
				File.Copy(fileName, Dst + Path.GetFileName(fileName),true);
			}				

			if (SubDir) 
			{
				foreach (string pathName in dirArryList)
				{
					// Each subfolder is copied into a folder of the same name under Dst with the
					// same pattern list, and the recursive call creates that folder.
					CopyDirectory(pathName, Dst + Path.GetFileName(pathName), SrcFilterPattern, SubDir);
				}
			}
		}
			
		public static ArrayList ReadFileListe(string datei)
		{
			TORDEREL.IXVORO.Contracts.ListViewObject liv = null;
			// The job list is deserialized from the XML file with ObjectXMLSerializer. A missing
			// file gives null rather than an empty list, so callers must check for null.
			if (File.Exists(datei))
			{
				liv = new TORDEREL.IXVORO.Contracts.ListViewObject();
				liv = (TORDEREL.IXVORO.Contracts.ListViewObject) ObjectXMLSerializer.Load(liv, datei);
				return liv.AuftragsListe;
			}
			return null;
		}


		/// <summary>
		/// Dateien von einem Verzeichnis in ein anderes kopieren.
		/// </summary>
		/// <param name="sDir">Das Verzeichnis von dem die Dateien kopiert werden sollen</param>
		/// <param name="sDst">Das Verzeichnis in welches die Dateien kopiert werden sollen</param>
		/// <param name="fileFilterPattern">Filter für Dateiendung. Wo der Parameter "" ist wird alles kopiert</param>
		/// <param name="SubDir">true, Unterverzeichnisse auch kopieren</param> 
		public static void CopyDirectory(string sDir, string sDst, string fileFilterPattern, bool SubDir)
		{
			try
			{
				//  Mehrere Filter können mit ';' oder ',' getrennt werden.
				System.Text.RegularExpressions.Regex sPattern = new Regex("(;|,)");

				//  Und alle einzelnen Filter in ein Array übertragen.
				String[] filterArray = sPattern.Split(fileFilterPattern);
				sPattern = null;

				// An empty filter string splits into one empty element, which the array overload
				// treats as copy everything. A filter such as "*.pdf" yields a single pattern.
				CopyDirectory( sDir, sDst, filterArray, SubDir);
				} 
			catch(Exception ex) 
			{
				throw ex;
			}
		}

        /// <summary>
        /// One result row of GetSubFolderSizes: a folder path and its byte total.
        /// </summary>
        public class FolderSize
        {
            public string FolderName;
            public Int64 Size;
            public FolderSize(string folderName, Int64 size)
            {
                FolderName = folderName;
                Size = size;
            }
        }

        /// <summary>
        /// Typed wrapper around CollectionBase, so callers get FolderSize items without casting.
        /// The indexer casts from the untyped inner list, and Add accepts only FolderSize.
        /// </summary>
        public class FolderSizes : System.Collections.CollectionBase
        {
            public FolderSize this[int index]
            {
                get
                {
                    return (FolderSize)List[index]; // Typecast
                }
                set
                {
                    List[index] = value;
                }
            }

            public void Add(FolderSize fs)
            {
                List.Add(fs);
            }
        }

        /// <summary>
        /// Delegat für Anzeigen im ProgressControl
        /// </summary>
        public delegate void _delFolderProgress(String berater, String mandant, String auftrag, String currentFolderName);

        /// <summary>
        /// Baut eine komplette Liste der Verzeichnis einschliesslich aller Unterordner auf
        /// </summary>
        /// <param name="folderName"></param>
        /// <param name="progress"></param>
        /// <returns></returns>
        public static FolderSizes GetSubFolderSizes(String ber, String mdt, String auftrag, String folderName, _delFolderProgress progress)
        {
            // Builds a two-level size report. The first row is folderName with the bytes of its
            // own files only. One row follows for each direct subfolder, holding the recursive
            // total of everything below it.
            FolderSizes folders = new FolderSizes();
            System.IO.DirectoryInfo d = new System.IO.DirectoryInfo(folderName);

            // The callback receives the folder's short name before any file is read, and again for
            // each subfolder before it is summed. A UI can use this to show which folder is being
            // measured.
            if (progress != null)
                progress(ber, mdt, auftrag, d.Name);

            System.IO.FileInfo[] files = d.GetFiles();
            long folderSize = 0;
            for (int i = 0; i < files.Length; i++)
            {
                folderSize += files[i].Length;
            }
            // Example: folderName holds 100 bytes of files, and its subfolder A holds 50 bytes
            // plus 25 bytes in A\B. The rows are folderName with 100 and A's full path with 75. B
            // gets no row of its own.
            folders.Add(new FolderSize(folderName, folderSize));


            System.IO.DirectoryInfo[] dirs = d.GetDirectories();
            for (int i = 0; i < dirs.Length; i++)
            {
                // aktuelles Unterverzeichnis anzeigen
                if (progress != null)
                    progress(ber, mdt, auftrag, dirs[i].Name);

                // Each subfolder's total comes from SumFolderSize and includes all deeper levels.
                // An access error in any of them aborts the whole report.
                folderSize = SumFolderSize(dirs[i]);
                folders.Add(new FolderSize(dirs[i].FullName, folderSize));
            }
            return folders;
        }

        /// <summary>
        /// Ermittelt die Größe eines Verzeichnisses einschliesslich aller Unterverzeichnisse
        /// </summary>
        /// <param name="folderName"></param>
        public static long GetFolderSize(string folderName)
        {
            System.IO.DirectoryInfo d = new System.IO.DirectoryInfo(folderName);
            return SumFolderSize(d);
        }

        /// <summary>
        /// Recursively adds the lengths of all files in folder and in every folder beneath it. An
        /// empty tree gives 0, and an inaccessible folder throws and aborts the whole sum.
        /// </summary>
        private static long SumFolderSize(System.IO.DirectoryInfo folder)
        {
            long folderSize = 0;

            System.IO.FileInfo[] files = folder.GetFiles();
            for (int i = 0; i < files.Length; i++)
            {
                folderSize += files[i].Length;
            }
            System.IO.DirectoryInfo[] dirs = folder.GetDirectories();
            for (int i = 0; i < dirs.Length; i++)
            {
                folderSize += SumFolderSize(dirs[i]);
            }
            return folderSize;
        }

        /// <summary>
        /// move 
        /// </summary>
        /// <param name="quelle"></param>
        /// <param name="dir"></param>
        public static void MoveFile(String quelle, String ZielDir)
        {
            // Full permissions are asserted for the whole move. The revert sits in the finally
            // block, so it runs on every exit path.
            new PermissionSet(PermissionState.Unrestricted).Assert();
            bool pathHasChanged = false;
            String message = "";

            try
            {
                // A missing source is not an error; the method returns without moving anything.
                if (!File.Exists(quelle))
                    return;

                string dirname = Path.GetDirectoryName(quelle);
                string filename = Path.GetFileName(quelle);

                String ziel = Path.Combine(ZielDir, filename);

                String ens;
                // When the combined target reaches MAX_PATH, the folder is passed through
                // StringUtils.Left2 with a backslash and the target is rebuilt. If it is still too
                // long, this is done once more. The warning text is prepared now but raised only
                // after the file has been moved.
                if (ziel.Length >= FileUtilities.MAX_PATH)
                {
                    pathHasChanged = true;
                    message = "Der Sicherungspfad für: " + ziel + " ist länger als " + FileUtilities.MAX_PATH + 
                        " Zeichen!\nBitte wählen Sie im Menü Extras\\Einstellungen einen anderen Zielpfad.";

                    ZielDir = StringUtils.Left2(ZielDir, "\\");
                    ziel = Path.Combine(ZielDir, filename);
                    if (ziel.Length >= FileUtilities.MAX_PATH)
                    {
                        ZielDir = StringUtils.Left2(ZielDir, "\\");
                        ziel = Path.Combine(ZielDir, filename);
                    }
                }
                // Abfrage ob Zielverzeichnis gleich dem Quellverzeichnis ist. In diesem Fall eine eindeutige Exception werfen
                if (ZielDir.ToLower().Equals(dirname.ToLower()))
                {
                    // entweder eine Ebene höher gehen
                    ZielDir = StringUtils.Left2(ZielDir, "\\");
                    // If the target folder equals the source folder (compared ignoring case), the
                    // folder goes through Left2 once. If it still matches, the user's temp folder
                    // is used instead and a warning is prepared.
                    ziel = Path.Combine(ZielDir, filename);

                    //Falls das Verzeichnis immer noch gleich ist, einfach im Temp-Verzeichnis des Benutzers speichern
                    if (ZielDir.ToLower().Equals(dirname.ToLower()))
                    {
                        ZielDir = System.IO.Path.GetTempPath();
                        ziel = Path.Combine(ZielDir, filename);
                        pathHasChanged = true;
                        message = "Der Sicherungspfad ist identisch mit dem Quellverzeichnis!\n" +
                            "Bitte wählen Sie im Menü Extras\\Einstellungen ein anderes Zielverzeichnis aus.\n" + "" +
                            "Die Datei wird ins Verzeichnis: " + ZielDir + " gestellt.";
                    }

                }

                // The target folder is created when needed, and CreateDirectory also creates
                // missing parent folders.
                if (!System.IO.Directory.Exists(ZielDir))
                    System.IO.Directory.CreateDirectory(ZielDir);


                // An existing file with the target name is never overwritten. The new name gets an
                // underscore and the current tick count before the extension, so "scan.pdf"
                // becomes "scan_" plus the ticks plus ".pdf".
                if (System.IO.File.Exists(ziel))
                {
                    ens = Path.GetFileNameWithoutExtension(ziel) + "_" + DateTime.Now.Ticks + Path.GetExtension(ziel);
                    if ((ens.Length + ZielDir.Length) >= FileUtilities.MAX_PATH)
                    {
                        ens = ens.Substring((FileUtilities.MAX_PATH - ZielDir.Length) + 1);
                    }
                    // Datei wieder im richtigen Verzeichnis einsetzen
                    ziel = Path.Combine(ZielDir, ens);
                }

                // The read-only flag is cleared on the source before the move, so the moved file
                // arrives without it.
                FileUtilities.SetReadOnlyAttribute(quelle, false);
                System.IO.File.Move(quelle, ziel);

                // A companion .idt file is moved next to the new name, which keeps the pairing of
                // file and file.idt. If that .idt name already exists, the move throws after the
                // main file has already been moved.
                if (System.IO.File.Exists(quelle + ".idt"))
                {
                    System.IO.File.Move(quelle + ".idt", ziel + ".idt");
                }

                // Raised only after a successful move, so callers receive an exception even though
                // the file now sits in the changed folder. The message asks the user to choose
                // another target in the settings.
                if (pathHasChanged)
                    throw new IXVOROHttpException(message);
            }
            catch (System.IO.IOException e)
            {
                // IO errors are rethrown as IXVOROHttpException, carrying the move message ID and
                // the original text. Other exception types leave the method unchanged.
                throw new IXVOROHttpException(MessageIDs.IoMoveFile + ", " + e.Message);
            }
            finally
            {
                CodeAccessPermission.RevertAssert();
            }
        }
			
		/// <summary>
		/// Prüft einmalig, ob "Mit Lesen bereit" ist, z.B. bei der Überwachung wird zyklisch geprueft.
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static bool isReadProtected(String filename, int timeout)
		{
			// True while the file cannot be opened with content, false once it can. Polls once a
			// second for up to timeout seconds. Because it is a do-while loop, a timeout of 0 or
			// less still makes one attempt and sleeps once.
			new PermissionSet(PermissionState.Unrestricted).Assert();
            int i = 0;

            System.IO.FileStream Stream = null;
			bool retval = true;
			do
			{
				try
				{
					if(System.IO.File.Exists(filename)) 
						{
						System.IO.FileAttributes fileattributes = System.IO.File.GetAttributes(filename);
						// The attribute set is compared for equality, so only a file whose
						// attributes are exactly Temporary is skipped. A file that is Temporary
						// plus Archive, for example, is opened.
						if(fileattributes != System.IO.FileAttributes.Temporary) 
						{
							// Opening for read and write fails while another process still holds
							// the file. The failure lands in the catch, and another try follows
							// after the pause.
							Stream =  new System.IO.FileStream(filename,System.IO.FileMode.Open,System.IO.FileAccess.ReadWrite);		
							//Wenn Größer Null, dann ist das File bereit zum Lesen
							if (Stream.Length > 0)
							{
								retval = false;
								i = timeout;
								// Setting i to timeout and breaking leaves the loop at once,
								// without the one-second pause.
								break;
							}
						}
					}
				}
				catch(Exception e) 
				{
					Console.WriteLine("Exception: " + e);
				}
				finally
				{
					// The stream is closed after every attempt, so no handle is kept between
					// tries. The Close after the loop finds nothing left to close.
					if (Stream != null)
						Stream.Close();
				}

				System.Threading.Thread.Sleep(1000);
				i += 1;
			}while(i < timeout );
				
			if (Stream != null)
				Stream.Close();
			
			CodeAccessPermission.RevertAssert();
			return retval;
		}
			
		/// <summary>
		/// File Schreibgeschütz?
		/// </summary>
		/// <param name="filename"></param>
		/// <returns></returns>
		public static bool isReadOnly(String filename)
		{
			new PermissionSet(PermissionState.Unrestricted).Assert();
			try
			{
				if(System.IO.File.Exists(filename)) 
				{
					// Tests only the ReadOnly bit, so other attributes do not matter. A missing
					// file or any error gives false.
					return ((System.IO.File.GetAttributes(filename)&System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly);
				}
			}
			catch (Exception )
			{
			}
			finally
			{
				CodeAccessPermission.RevertAssert();
			}
			return false;
		}

		/// <summary>
		/// Delete the Filename from HardDisk
		/// </summary>
		/// <param name="path">path is the Filename</param>
		public static void DeleteFromHardDisk(string path)
		{
			try
			{
				if (System.IO.File.Exists(path))
				{
					// Clearing read-only first lets File.Delete succeed on protected files. A
					// missing file is simply ignored.
					FileUtilities.SetReadOnlyAttribute(path, false);
					System.IO.File.Delete(path);
				}
			}
			catch (System.Exception e)
			{
				// All failures come back as IXVOROHttpException with the delete message ID and the
				// original text. deleteSemaphore swallows it, while the top-level loop of
				// istSperrDateiVorhanden lets it through.
				throw new IXVOROHttpException(MessageIDs.IoDeleteFile + ", " + e.Message);
			}
		}

		/// <summary>
		/// Prüft einmalig, ob "Mit Lesen bereit" ist
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static bool isReadyForRead(String filename)
		{
			// Unlike the overload with a timeout, this one never opens the file. It answers true
			// as soon as the file exists with attributes other than exactly Temporary, and false
			// at once if the file does not exist.
			new PermissionSet(PermissionState.Unrestricted).Assert();
            int i = 0;
            System.IO.FileStream Stream = null;
				do
				{
					try
					{
						if(System.IO.File.Exists(filename)) 
							{
								System.IO.FileAttributes fileattributes = System.IO.File.GetAttributes(filename);
								if(fileattributes != System.IO.FileAttributes.Temporary) 
								{
									return true;
								}
							}
							else 
							{
								return false;
							}
					}
					catch(Exception e) 
					{
						Console.WriteLine("Exception: " + e);
					}
					// Only a file that has exactly the Temporary attribute, or an exception, leads
					// here. After 30 tries one second apart, about 30 seconds, false is returned.
					System.Threading.Thread.Sleep(1000);
					i += 1;

				}while(i < 30 );

			if (Stream != null)
				Stream.Close();

			CodeAccessPermission.RevertAssert();
			return false;
		}
		
		/// <summary>
		/// Ladet einen Datei von der Festplatte und gibt den InStream der File zurück
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static System.IO.FileStream LoadFileFromHardDiskAsStream(String sourceName)
		{
			// The open stream is returned, and the caller owns it and must close it. FileMode.Open
			// makes a missing file fail, and that failure is wrapped as IXVOROHttpException with the
			// load message ID.
			new PermissionSet(PermissionState.Unrestricted).Assert();
			System.IO.FileStream input = null;
			try
			{
				input = new System.IO.FileStream(sourceName,System.IO.FileMode.Open,System.IO.FileAccess.Read);	
			}
			catch (System.Exception e)
			{
				throw new IXVOROHttpException(MessageIDs.IoLoadFile + ", " + e.Message);
			}
			finally
			{
				CodeAccessPermission.RevertAssert();
			}
			return input;
		}
			
		public static void SaveStringAsXmlFile(String erg, String path)
		{
			// The string is parsed before anything is written. Malformed XML throws XmlException
			// and leaves any existing file at path untouched, while a well-formed string replaces
			// the file.
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(erg);
			doc.Save(path);
		}

		/// <summary>
		/// Ladet einen Datei von der Festplatte.
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static byte[] LoadFileFromHardDisk(String sourceName)
		{
			new PermissionSet(PermissionState.Unrestricted).Assert();
			byte[] bytes = null;
			try
			{
				// The array is sized from the stream length, so the whole file is held in memory.
				// An empty file gives an empty array, not null.
				System.IO.FileStream input = new System.IO.FileStream(sourceName,System.IO.FileMode.Open,System.IO.FileAccess.Read);	
				long l = input.Length;
				bytes = new byte[l];
				input.Read(bytes, 0, bytes.Length);
				input.Close();
			}
			catch (System.Exception e)
			{	
				// Any failure, including a missing file, becomes IXVOROHttpException with the load
				// message ID.
				throw new IXVOROHttpException(MessageIDs.IoLoadFile + ", " + e.Message);
			}
			finally
			{
				CodeAccessPermission.RevertAssert();
			}
			return bytes;
		}
			
		/// <summary>
		/// Löscht die BearbeitenFile, z.B.: $_C.ids, $_C.idt, $_C_thumb.png
		/// </summary>
		/// <param name="filename"></param>
		public static void deleteBearbeitenFile(String filename)
		{
			try
			{
				// Each side file name is the full name with an extension appended, so "scan.pdf"
				// has "scan.pdf.ids", "scan.pdf.idt" and "scan.pdf.idv". A side file marked
				// read-only is left in place without an error.
				String buffer = filename + ".ids";
				bool retval = false;
				if (File.Exists(buffer))
				{
					retval =  ((File.GetAttributes(buffer)&System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly) ;
					if (!retval)
						File.Delete(buffer);
				}

				buffer = filename + ".idt";
				if (File.Exists(buffer))
				{
					retval =  ((File.GetAttributes(buffer)&System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly) ;
					if (!retval)
						File.Delete(buffer);
				}

				// Das Thumb im Unterverzeichnis /thumb löschen
				String dir = getDir(filename) + "\\thumb\\";

				// The thumbnail is looked up under getDir(filename) plus \thumb\, using the
				// lower-cased name without its path, so Scan.PDF is searched as scan.pdf. It is
				// deleted without the read-only check, so a read-only thumbnail throws and ends up
				// as IXVOROHttpException.
				String thumb = dir + getFilenameOhnePfad(filename);
				if (File.Exists(thumb)) 
				{
					File.Delete(thumb);
				}
                
                buffer = filename + ".idv";
                if (File.Exists(buffer))
                {
                    retval = ((File.GetAttributes(buffer) & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly);
                    if (!retval)
                        File.Delete(buffer);
                }

			}
			catch (System.Exception e)
			{
				// An exception from the thumbnail or from a side file stops the remaining
				// deletions. The .idv file is handled last.
				throw new IXVOROHttpException(MessageIDs.IoDeleteFile + ", " + e.Message);
			} 
		}

		/// <summary>
		/// Auftragsstatus für alte DMS-Systeme-Systeme in RzInfo.xml speichern
		/// </summary>
		/// <param name="berater"></param>
		/// <param name="mandant"></param>
		/// <param name="pfad"></param>
		/// <param name="iValue"></param>
		void IMyFileUtils.writeAStatusImportAuftrag(String berater,String mandant,String pfad,String iValue)
		{
			try
			{
				// Every rzinfo method builds the same name by plain concatenation, so pfad must
				// already end with a separator. For example, pfad "D:\data\", berater "100" and
				// mandant "20" give "D:\data\100-20-rzinfo.xml".
				String filename = pfad + berater  + "-" + mandant + "-rzinfo.xml";
				// The existing file is loaded first, so only this property changes and the other
				// values stay.
				TORDEREL.IXVORO.Contracts.ListViewObject4 liv = new TORDEREL.IXVORO.Contracts.ListViewObject4();
				if (File.Exists(filename)) liv = (TORDEREL.IXVORO.Contracts.ListViewObject4) ObjectXMLSerializer.Load(liv, filename);
				liv.StatusImportAuftrag = iValue;
				ObjectXMLSerializer.Save(liv, filename);
			}
			catch (System.Exception e)
			{
				// Errors are only logged, so callers of these IMyFileUtils members never see a
				// failure.
				LogFile.getLogger().Log(LevTypes.error, "Exception in writeBelegtypHashValue(): " + e.Message);			
			}
		}
			
		void IMyFileUtils.writeFileCount(String berater,String mandant,String pfad,int iValue)
		{
			try
			{
				String filename = pfad + berater  + "-" + mandant + "-rzinfo.xml";
				TORDEREL.IXVORO.Contracts.ListViewObject4 liv = new TORDEREL.IXVORO.Contracts.ListViewObject4();
				if (File.Exists(filename)) liv = (TORDEREL.IXVORO.Contracts.ListViewObject4) ObjectXMLSerializer.Load(liv, filename);
				// Same pattern, storing the file count of the last transfer.
				liv.LastTransferFileCounter = iValue;
				ObjectXMLSerializer.Save(liv, filename);
			}
			catch (System.Exception e)
			{
				LogFile.getLogger().Log(LevTypes.error, "Exception in writeBelegtypHashValue(): " + e.Message);			
			}
		}

		string IMyFileUtils.readAuftragsGuid(String berater,String mandant,String pfad)
		{
			string retval = "";
			try
			{
				String filename = pfad + berater  + "-" + mandant + "-rzinfo.xml";
				TORDEREL.IXVORO.Contracts.ListViewObject4 liv = new TORDEREL.IXVORO.Contracts.ListViewObject4();
				liv = (TORDEREL.IXVORO.Contracts.ListViewObject4) ObjectXMLSerializer.Load(liv, filename);
				// A load failure returns "". The loaded value is passed on without the null check
				// that readBelegtypHashValue applies.
				retval = liv.LastTransferAuftragsGuid;
			}
			catch (System.Exception e)
			{
				LogFile.getLogger().Log(LevTypes.error, "Exception in writeBelegtypHashValue(): " + e.Message);			
			}
			return retval;
		}

		void IMyFileUtils.writeAuftragsGuid(String berater,String mandant,String pfad,String iValue)
		{
			try
			{
				String filename = pfad + berater  + "-" + mandant + "-rzinfo.xml";
				TORDEREL.IXVORO.Contracts.ListViewObject4 liv = new TORDEREL.IXVORO.Contracts.ListViewObject4();
				if (File.Exists(filename)) liv = (TORDEREL.IXVORO.Contracts.ListViewObject4) ObjectXMLSerializer.Load(liv, filename);
				liv.LastTransferAuftragsGuid = iValue;
				ObjectXMLSerializer.Save(liv, filename);

			}
			catch (System.Exception e)
			{
				LogFile.getLogger().Log(LevTypes.error, "Exception in writeBelegtypHashValue(): " + e.Message);			
			}
		}
			

		void IMyFileUtils.writeBelegtypHashValue(String berater,String mandant,String pfad,String iValue)
		{
			try
			{
				// Same pattern, this time for the document-type hash value.
				String filename = pfad + berater  + "-" + mandant + "-rzinfo.xml";
				TORDEREL.IXVORO.Contracts.ListViewObject4 liv = new TORDEREL.IXVORO.Contracts.ListViewObject4();
				if (File.Exists(filename)) liv = (TORDEREL.IXVORO.Contracts.ListViewObject4) ObjectXMLSerializer.Load(liv, filename);
				liv.HashValueBelegtypen = iValue;
				ObjectXMLSerializer.Save(liv, filename);
			}
				catch (System.Exception e)
			{
				LogFile.getLogger().Log(LevTypes.error, "Exception in writeBelegtypHashValue(): " + e.Message);			
			}
		}
			
		string IMyFileUtils.readBelegtypHashValue(String berater,String mandant,String pfad)
		{
			try
			{
				String filename = pfad + berater  + "-" + mandant + "-rzinfo.xml";
				TORDEREL.IXVORO.Contracts.ListViewObject4 liv = new TORDEREL.IXVORO.Contracts.ListViewObject4();
				liv = (TORDEREL.IXVORO.Contracts.ListViewObject4) ObjectXMLSerializer.Load(liv, filename);
				// A missing hash is normalised to "", so callers can compare it with a fresh hash
				// without a null check. A load failure also gives "".
				if (liv.HashValueBelegtypen == null)
					liv.HashValueBelegtypen = "";

				return liv.HashValueBelegtypen;
			}
			catch (System.Exception e)
			{
				LogFile.getLogger().Log(LevTypes.error, "Exception in readBelegtypHashValue(): " + e.Message);			
				return "";
			}
		}
            
		string IMyFileUtils.readUpdateBelegtypOB(String pfad)
		{
			StreamReader sw= null;
			// UpdateBelegtypOBs.dat works as a queue consumed in one go. All lines appended by
			// writeUpdateBelegtypOB since the last read come back as one string, and the file is
			// then deleted.
			String filename = pfad + "UpdateBelegtypOBs.dat";
			String msg = "";
			try
			{
					
				if(System.IO.File.Exists(filename)) 
				{
					System.IO.FileStream fs= new System.IO.FileStream(filename, System.IO.FileMode.Open);
					sw = new System.IO.StreamReader(fs);
					msg = sw.ReadToEnd();
					sw.Close();
					// The reader is closed before the delete so that its handle does not block it.
					// If the delete fails, the text is still returned, but the same lines will be
					// read again next time.
					System.IO.File.Delete(filename);
				}
			}
			catch (System.Exception e)
			{
				LogFile.getLogger().Log(LevTypes.error, "Exception in readMessage(): " + e.Message);			
			}
			finally
			{
				if (sw != null)
					sw.Close();

				sw =null;
			}
			return msg;
		}
		
		void IMyFileUtils.writeUpdateBelegtypOB(String berater,String mandant,String pfad)
		{
			String filename = pfad + "UpdateBelegtypOBs.dat";
			StreamWriter sw = null;

			try
			{
				// Append mode adds one "berater/mandant" line per call and creates the file if
				// needed. Write errors are swallowed, so a lost entry is not reported.
				sw= new System.IO.StreamWriter(filename, true);
				sw.WriteLine(berater + "/" + mandant);

			}
			catch (System.Exception)
			{
			}
			finally
			{
				if (sw != null)
					sw.Close();

				sw = null;
			}
		}

		/// <summary>
		/// Eine Datei des Namens: "Dateiname.ids" im gleichen 
		/// Verzeichnis erzeugen.
		/// Jede Zeile bekommt eine GUID
		/// </summary>
		/// <param name="path"></param>
		public static void createGuidFile(String filename, String[] guids, int startIndex)
		{
			StreamWriter sw = null;

			// startIndex equal to the array length is allowed and produces an empty .ids file. A
			// larger index or a null array is logged, and nothing is written.
			if ((guids == null)
				|| (startIndex > guids.Length))
			{
				LogFile.getLogger().Log(LevTypes.error, "Fehler in createGuidFile() für: " + filename);
				return;
			}

			try
			{
				// The name gets .ids appended, and an existing file is overwritten. One GUID is
				// written per line from startIndex on, so guids {a, b, c} with startIndex 1 give
				// the lines b and c.
				sw= new System.IO.StreamWriter(filename + ".ids");

				for (int i = startIndex; i < guids.Length; i++)
				{
					sw.WriteLine(guids[i]);
				}
			}
			catch (System.Exception)
			{
			}
			finally
			{
				if (sw != null)
					sw.Close();

				sw = null;
			}
		}

        /// <summary>
        /// Prüfen, ob eine GUID-Datei vorhanden ist.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool existGuidFile(String file)
        {
            // The .ids sidecar marks a file as already having GUIDs. isIxvoroFile and isLogbuchFile
            // use this check to exclude the file itself.
            String filename = file + ".ids";
            return File.Exists(filename) ;
        }

        /// <summary>
        /// Prüfen, ob das Semaphor-File im Verzeichnis vorhanden ist.
        /// Ist das File eines Fremden Users, true, sonst false
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool existDirectorySemaphore(String verzeichnis)
        {
            // An empty string fails here with an index error before the try block, so the caller
            // sees that exception. A missing folder gives false.
            if (verzeichnis[verzeichnis.Length - 1] != Path.DirectorySeparatorChar)
                verzeichnis += Path.DirectorySeparatorChar;

            if (!Directory.Exists(verzeichnis))
                return false;

            try
            {
                // Check vorhandene Sperr-Dateien--------------------------
                System.IO.DirectoryInfo d = new System.IO.DirectoryInfo(verzeichnis);
                // Directory locks are files named after a Windows user name plus the lock
                // extension, so only the user part tells them apart.
                System.IO.FileInfo[] check_files = d.GetFiles("*" + Constanten.SET_SPERR_EXTENTION);

                // get the current usersname to compare with file
                String usr = System.Environment.GetEnvironmentVariable("USERNAME");
                // Any lock file whose name differs, ignoring case, from the current user's lock
                // name counts as foreign, and the first one found returns true. The user's own
                // lock on its own gives false.
                usr = usr + Constanten.SET_SPERR_EXTENTION;
                foreach (System.IO.FileInfo f in check_files)
                {
                    // it's the not the file of this user ---> so it's from an other user
                    if (!usr.ToLower().Equals(f.Name.ToLower()))
                    {
                        return true;
                    }
                }
            }
            catch (System.Exception e)
            {
                LogFile.getLogger().Log(LevTypes.error, "Fehler in existDirectorySemaphore() für: " + verzeichnis + ", Error: " + e);
            }

            return false;
        }
			
        /// <summary>
        /// Die Sperr-Datei(en) im Verzeichnis löschen.
        /// </summary>
        /// <param name="verzeichnis"></param>
        public static void deleteDirectorySemaphore(String verzeichnis, bool deleteAll)
        {

			try
			{
                // Here the separator check is inside the try, so an empty string is logged instead
                // of thrown.
                if (verzeichnis[verzeichnis.Length - 1] != Path.DirectorySeparatorChar)
                    verzeichnis += Path.DirectorySeparatorChar;

                if (!Directory.Exists(verzeichnis))
                    return ;

                // **** Semaphor löschen ****
                if (deleteAll)
                {
                    // deleteAll removes the locks of every user in the folder. Otherwise only the
                    // current user's lock is deleted, and File.Delete does not fail if it is
                    // absent.
                    System.IO.DirectoryInfo d = new System.IO.DirectoryInfo(verzeichnis);
                    System.IO.FileInfo[] files = d.GetFiles("*" + Constanten.SET_SPERR_EXTENTION);
                    foreach (System.IO.FileInfo f in files)
                    {
                        File.Delete(f.FullName);
                    }
                }
                else
                {
                    String usr = Environment.GetEnvironmentVariable("USERNAME");
                    if (usr == null || "".Equals(usr))
                        usr = "standarduser";

                    // The current user's lock is built as folder plus user name plus the lock
                    // extension, the same name createDirectorySemaphore writes, including the
                    // "standarduser" fallback.
                    File.Delete(verzeichnis + usr + Constanten.SET_SPERR_EXTENTION);
                }
			}
			catch(System.Exception e)
			{
				LogFile.getLogger().Log(LevTypes.error, "Fehler in deleteDirectorySemaphore() für: " + verzeichnis + ", Error: " + e);
			}
        }

        /// <summary>
        /// Eine Sperre-Datei im Verzeichnis "Dateiname" erzeugen.
        /// </summary>
        /// <param name="verzeichnis"></param>
        public static void createDirectorySemaphore(String verzeichnis)
        {
            FileStream lockFile = null;

            try
            {
                /* ++++++++++++ Infosatz schreiben ++++++++++++ */
                // File-Semaphor schreiben
                String usr = Environment.GetEnvironmentVariable("USERNAME");
                if (usr == null || "".Equals(usr))
                    usr = "standarduser";

                if (verzeichnis[verzeichnis.Length - 1] != Path.DirectorySeparatorChar)
                    verzeichnis += Path.DirectorySeparatorChar;

                // Verzeichnis nicht anlegen, falls es nicht vorhanden ist.
                if (!Directory.Exists(verzeichnis))
                    return;

                // FileMode.Create truncates an existing lock of the same user, and the stream is
                // closed at once, so only the presence of the empty file carries meaning. A
                // missing folder is not created and nothing is written.
                lockFile = new FileStream(verzeichnis + usr + Constanten.SET_SPERR_EXTENTION, System.IO.FileMode.Create, System.IO.FileAccess.Write);

            }
            catch (System.Exception e)
            {
                LogFile.getLogger().Log(LevTypes.error, "Fehler in createDirectorySemaphore() für: " + verzeichnis + ", Error: " + e);
            }
            finally
            {
                if (lockFile != null)
                    lockFile.Close();

                lockFile = null;
            }
        }

        /// <summary>
        /// Gibt den Namen der Sperr-File in verzeichnis zurück, wenn eine nicht vom User gesperrt ist
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static String getDirectorySemaphore(String verzeichnis)
        {

            // Same search as existDirectorySemaphore. It returns the name of the first foreign
            // lock file instead of true, or "" when there is none or the folder is missing.
            if (verzeichnis[verzeichnis.Length - 1] != Path.DirectorySeparatorChar)
                verzeichnis += Path.DirectorySeparatorChar;

            if (!Directory.Exists(verzeichnis))
                return "";

            try
            {
                // Check vorhandene Sperr-Dateien--------------------------
                System.IO.DirectoryInfo d = new System.IO.DirectoryInfo(verzeichnis);
                System.IO.FileInfo[] check_files = d.GetFiles("*" + Constanten.SET_SPERR_EXTENTION);

                // get the current usersname to compare with file
                String usr = System.Environment.GetEnvironmentVariable("USERNAME");
                usr = usr + Constanten.SET_SPERR_EXTENTION;
                foreach (System.IO.FileInfo f in check_files)
                {
                    // it's the not the file of this user ---> so it's from an other user
                    if (!usr.ToLower().Equals(f.Name.ToLower()))
                    {
                        // The name is cut at its last dot by getFileNameWithoutExtension.
                        return getFileNameWithoutExtension(f.Name);
                    }
                }
            }
            catch (System.Exception e)
            {
                LogFile.getLogger().Log(LevTypes.error, "Fehler in getDirectorySemaphore() für: " + verzeichnis + ", Error: " + e);
            }

            return "";
        }
			
		/// <summary>
        /// Eine Sperr-Datei im gleichen  Verzeichnis erzeugen.
		/// und den gleichen Namen wie die 'file' + Extentsion
		/// </summary>
		/// <param name="path"></param>
		public static void createSemaphore(String file)
		{
            // The file lock sits beside the file and is named as the full name plus the session
            // lock extension. existSemaphore, deleteSemaphore and istSperrDateiVorhanden look for
            // the same name.
            String filename = file + Constanten.SES_SPERR_EXTENTION;

			System.IO.FileStream lockFile = null;
			try
			{
				/* ++++++++++++ Infosatz schreiben ++++++++++++ */
				lockFile = new System.IO.FileStream(filename,System.IO.FileMode.Create,System.IO.FileAccess.Write);
			}
			catch (System.Exception e)
			{
				// Creation failures are only logged, so the caller cannot tell whether the lock
				// exists. existSemaphore can check.
				LogFile.getLogger().Log(LevTypes.error, "Fehler in createSemaphore() für: " + file + ", Error: " + e);
			}
			finally
			{
				if (lockFile != null)
					lockFile.Close();

				lockFile =null;
			}
		}
			
		/// <summary>
        /// Prüfen, ob eine Sperr-Datei im gleichen Verzeichnis mit der gleichen Dateiendung vorhanden ist.
        /// Der 'file' Parameter beinhaltet den Namen WITHOUT extention
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static bool existSemaphore(String file)
		{
            // file is the full name the lock was created for, and the lock extension is appended
            // the same way as in createSemaphore.
            String filename = file + Constanten.SES_SPERR_EXTENTION;
			return File.Exists(filename);
		}

		/// <summary>
		/// Löschen die Semaphore (.sp.sp3) im Workingdir. 
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static void deleteSemaphore(String file)
		{
			try
			{
				// Any failure, including a lock that cannot be deleted, is swallowed.
				DeleteFromHardDisk(file + Constanten.SES_SPERR_EXTENTION);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Ermittelt das aktuelle Verzeichnis aus dem Pfad.
		/// </summary>
		/// <param name="pfad"></param>
		/// <returns></returns>
		public static string getDir(String pfad)
		{
			// Returns "" when there is no separator (\ or /) or when the only one is the first character.
			// Otherwise StringUtils.Left receives the position of the last separator.
			int ii = pfad.LastIndexOfAny(new char[] { '\\', '/' });
			if (ii <= 0)
				return "";
			return StringUtils.Left(pfad, ii);
		}

		/// <summary>
		/// Ermittelt alle Files im Verzeichnis 'dirPath', deren Namen auf 'ext' enden.
		/// z.B. .idv .bei
		/// </summary>
		/// <param name="dirPath">das Verzeichnis</param>
		/// <param name="ext">das Extension, z.B. "*.ids"</param>
		/// <returns></returns>
		public static System.IO.FileInfo[] getFiles(string dirPath, string ext)
		{
			// A null folder gives null rather than an empty array.
			if (dirPath == null)
				return null;

			System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(dirPath);
			// Patterns are separated by commas and are not trimmed, so they must be passed without
			// spaces, for example "*.ids,*.idv".
			String[] sExten = ext.Split(',');
			System.IO.FileInfo[][] fis = new System.IO.FileInfo[sExten.Length][];

			int i = 0;
			foreach (String text in sExten)
			{
				// Each pattern is searched in the top-level folder only.
				fis[i++] = dir.GetFiles(text);
			}

			int maxIndex = 0;
			for (i = 0; i < fis.Length; i++)
				maxIndex += fis[i].Length;

			// The results for each pattern are copied into one array in pattern order. A file that
			// matches two patterns appears twice.
			System.IO.FileInfo[] ret = new System.IO.FileInfo[maxIndex];
			int j = 0;
			int ind = 0;
			for (i = 0; i < fis.Length; i++)
			{
				for (j = 0; j < fis[i].Length; j++)
				{
					ret[ind++] = fis[i][j];
				}
			}
			return ret;
		}

		public static String Trim(String pfad)
		{
			try
			{
				// Null becomes "", and any exception also gives "".
				if (pfad == null)
					return "";        
        
				// Trailing backslashes are removed before whitespace is trimmed. So "C:\data\\"
				// becomes "C:\data", but "C:\data\ " keeps its backslash because the space hides
				// it from the loop. "C:\" becomes "C:".
				while (pfad.EndsWith("\\"))
					pfad = pfad.Substring(0, pfad.Length - 1);

				return pfad.Trim();
			}
			catch (Exception)
			{
				return "";
			}
		}

		/// <summary>
		/// Ermittelt aus dem Dateinamen einen String mit der Dateiendung klein geschrieben.
		/// z.B. Beispiel.Datei.Name.csv --> csv
		/// </summary>
		/// <param name="filename"></param>
		/// <returns></returns>
		public static string getFileExtension(String filename)
		{
			String retval = "";
			int x = filename.Length;
			// Returns everything after the last dot, lower-cased. Without a dot, LastIndexOf gives
			// -1, so the whole name is returned: "README" gives "readme". A dot in a folder name
			// also counts, so "C:\v1.2\readme" gives "2\readme".
			int i = filename.LastIndexOf(".") + 1;
			retval = filename.Substring(i, x - i).ToLower();
			return retval;
		}

		/// <summary>
		/// Extrahiert den Dateinamen ohne Endung
		/// </summary>
		/// <param name="filename"></param>
		/// <returns></returns>
		public static string getFileNameWithoutExtension(String filename)
		{
			// A dot at position 0, or no dot at all, keeps the whole string, so ".profile" stays
			// ".profile" while "a.b.txt" becomes "a.b". Any path part is kept.
			int i = filename.LastIndexOf(".");
			if (i <= 0)
				i = filename.Length;

			return filename.Substring(0, i);
		}

		/// <summary>
		/// Extrahiert den Dateinamen ohne Pfad
		/// </summary>
		/// <param name="filename"></param>
		/// <returns></returns>
		public static string getFilenameOhnePfad(String filename)
		{
			String retval = "";
			int x = filename.Length;
			// Returns the text after the last backslash, lower-cased. Without a backslash, the
			// whole string is lower-cased.
			int i = filename.LastIndexOf("\\") + 1;
			retval = filename.Substring(i, x - i).ToLower();
			return retval;
		}

        /// <summary>
        /// Filenamen ohne Pfad
        /// </summary>
        /// <param name="pfad"></param>
        /// <returns></returns>
        public static String getFileName(String pfad)
        {
            // Unlike getFilenameOhnePfad, this keeps the original case and also treats '/' as a
            // separator.
            return Path.GetFileName(pfad);
        }


		/// <summary>
		/// Prüft, ob der übergebene String regulär zu verwenden ist, oder eine
		/// Error-Meldung von Windows darstellt.
		/// </summary>
		/// <param name="Input"></param>
		/// <returns>true, wenn error, falsewenn nicht</returns>
		public static bool isNotFileFormat(String Input)
		{
		
			// Returns true when any of * ? " < > | occurs, and false for null. Colons and slashes
			// do not count, so an ordinary full path gives false.
			if (Input == null)
				return false;

			// a file will have one the following characters
			return System.Text.RegularExpressions.Regex.IsMatch(Input, @"[*?""<>|]");
		}
			
		/// <summary>
		/// Filenamen bereinigen
		/// </summary>
		/// <param name="Input"></param>
		/// <returns></returns>
		public static string AdjustPath(string Input)
		{
			// Null gives "". Input longer than 255 characters is cut to its last 255 with
			// StringUtils.Right, then every \ / : * ? " < > | becomes an underscore. The result is
			// a single file name: "C:\a\b.pdf" becomes "C__a_b.pdf".
			if (Input == null)
				return "";
			if (Input.Length > 255)
				Input = StringUtils.Right(Input, 255);

			// ersetze alles ungültige
			string Result = Regex.Replace(Input,@"[\\/:*?""<>|]","_");
			return (Result);
		}
			
		/// <summary>
		/// Erhält als Parameter die Größe einer Datei in Bytes,
		/// und formatiert sie ins human readable Format.
		/// 1024 MB ==> 1 GB, z.B.
		/// </summary>
		/// <param name="size"></param>
		/// <returns></returns>
		public static string FormatFileSize(long size)
		{
			// in welchen einheiten soll man rechnen
			int[] scales = new int[] { 1024 * 1024 * 1024, 1024 * 1024, 1024};
			// Units are tried from largest to smallest, and the first one not larger than size is
			// used.
			string[] scalesNames = new string[] { "GB", "MB", "KB"};

			for (int i = 0; i < scales.Length; i++)
			{
				if (size >= scales[i])
				{
					// The pattern shows at most two decimals, with the group and decimal
					// separators of the current culture. For example, 1536 gives "1.5 KB" with a
					// dot as decimal separator, and 3221225472 gives "3 GB".
					return String.Format("{0:#,##0.##} " + scalesNames[i], (double)size / scales[i]);
				}
			}
			// Sizes below 1024, including 0 and negative values, are printed as plain bytes, for
			// example "1023 bytes".
			return string.Format("{0} bytes", size);
		}

		/// <summary>
		/// Picks a font size that fits s into layoutSize, kept between minFontSize and maxFontSize,
		/// and returns the measured size through extent.
		/// </summary>
		public static Font AppropriateFont(Graphics g,float minFontSize, float maxFontSize, Size layoutSize, string s, Font f, out SizeF extent)
		{
			// passende Schriftgröße für die Fläche ermitteln
			if (maxFontSize == minFontSize)
				f = new Font(f.FontFamily, minFontSize, f.Style);
			// With equal limits, the font is simply set to that size and measured. With the
			// maximum below the minimum, the font comes back as given, only measured.
			extent = g.MeasureString(s, f);
			if (maxFontSize <= minFontSize)
				return f;

			float heightScaleRatio = layoutSize.Height / extent.Height;
			float widthScaleRatio = layoutSize.Width / extent.Width;
			// The smaller of the two ratios keeps both height and width inside the layout.
			// Example: a 10 pt font measuring 200 by 20 in a 100 by 30 area gives ratios 1.5 and
			// 0.5, so 5 pt, which is raised to minFontSize if that is larger.
			float scaleRatio = (heightScaleRatio < widthScaleRatio) ? heightScaleRatio : widthScaleRatio;
			float scale = f.Size * scaleRatio;
    
			if (scale < minFontSize)
				scale = minFontSize;
			else if (scale > maxFontSize)
				scale = maxFontSize;

			// A new Font is created, so the caller must dispose it as well as the one it passed
			// in. extent is measured again so that it matches the returned font.
			f = new Font(f.FontFamily, scale, f.Style);
			extent = g.MeasureString(s, f);

			return f;
		}

		private String Version()
		{
			// Version string of the assembly that contains this class.
			return Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}

		/// <summary>
		/// Prüfung, ob ein Directory ein Unterdirectory des anderen ist
		/// </summary>
		/// <param name="baseDir"></param>
		/// <param name="subDir"></param>
		/// <returns></returns>
		public static bool IsSubDir(String baseDir, String subDir)
		{
			// Null or empty input, or a missing base folder, gives false.
			if ((baseDir == null)
				|| (baseDir.Length == 0)
				|| (subDir == null)
				|| (subDir.Length == 0))
				return false;

			if (!Directory.Exists(baseDir))
				return false;

			System.IO.DirectoryInfo d = new System.IO.DirectoryInfo(baseDir);
			System.IO.DirectoryInfo[] dirs = d.GetDirectories();
			foreach(System.IO.DirectoryInfo di in dirs)
			{
				// Only direct children are checked, by full path and ignoring case. With base
				// C:\a, C:\a\b gives true and C:\a\b\c gives false. C:\a\b\ with a trailing
				// separator also gives false, because FullName has none.
				if (di.FullName.ToLower().Equals(subDir.ToLower()))
					return true;

			}
			return false;
		}
			
		/// <summary>
		/// Erhält als Parameter einen Pfad und zählt die enthaltenen Filesystemeinträge
		/// (nur Dateien, keine Unterverzeichnisse)
		/// </summary>
		/// <param name="pfad"></param>
		/// <returns></returns>
		public static int CountFiles(String path)
		{
			// Counts only files directly in the folder, of every type. A missing folder gives 0.
			if (!Directory.Exists(path))
				return 0;

			System.IO.DirectoryInfo d = new System.IO.DirectoryInfo(path);
			return d.GetFiles().Length;
		}

        /// <summary>
        /// Liest die Extension des übergebenen Filenamens aus und prüft, 
        /// ob es eines BearbeitenFile ist
        /// </summary>
        /// <param name="file">der Filename mit .Extension</param>
        /// <returns>
        /// true, falls IDS, IDV oder IDU
        /// false falls nicht
        /// 
        /// </returns>
        public static bool isBearbeitenFile(System.IO.FileInfo file)
        {
            // The extension is compared lower-cased, so .IDS and .ids count the same, and only the
            // last extension is seen.
            String p = file.Extension.ToLower();
            if (".ids".Equals(p)
                || ".idv".Equals(p)
                || ".idu".Equals(p))
                return true;
            else
                return false;
        }

		public static bool isLogbuchFile(System.IO.FileInfo file)
		{
			// A file counts for the log only if it is none of these: a session or directory lock,
			// the job file, a work file, a file with a .ids sidecar, a name starting with "~",
			// desktop.ini or thumbs.db.
			String p = file.Extension.ToLower();
			if (!Constanten.SES_SPERR_EXTENTION.Equals(p) 
				&& !Constanten.SET_SPERR_EXTENTION.Equals(p)
				&& !Constanten.JOBXMLFILE.Equals(file.Name.ToLower())
				&& !isBearbeitenFile(file)
				&& !existGuidFile(file.FullName)
				&& !file.Name.StartsWith("~")
				&& !("desktop.ini").Equals(file.Name.ToLower())
				&& !("thumbs.db").Equals(file.Name.ToLower()))
			{
				return true;
			}
			return false;
		}


		/// <summary>
		/// Prüft, ob im subdir-Verzeichnis und den Unterverzeichnissen
		/// Sperre-Dateien mit der Endung "*" + Constanten.SES_SPERR_EXTENTION enthalten sind
		/// </summary>
		/// <param name="path"></param>
		/// <param name="subDir">prüft Unterverzeichnisse auch wenn > 0</param>
		/// <returns></returns>
		public static bool istSperrDateiVorhanden(String spfad, int subDir, bool withDelete)
		{
			// Checks spfad and, when subDir is greater than 0, its direct subfolders, one level
			// deep only.
			System.IO.DirectoryInfo d = new System.IO.DirectoryInfo(spfad);
			System.IO.FileInfo[] files = null;


			if (d.Exists)
			{
				files = d.GetFiles("*" + Constanten.SES_SPERR_EXTENTION);
				if (files.Length > 0)
				{
					// With withDelete, the session locks found are deleted and the check carries
					// on instead of returning true. A delete failure at this level propagates as
					// IXVOROHttpException.
					if (withDelete)
					{
						foreach(System.IO.FileInfo aFile in files)
						{
							DeleteFromHardDisk(aFile.FullName);
						}
					}
					else
						return true;
				}

                // Directory locks of other users are never deleted here and always report true, so
                // the method can return true even with withDelete.
                if (existDirectorySemaphore(spfad))
                    return true;

				if (subDir > 0)
				{
					System.IO.DirectoryInfo[] dirs = d.GetDirectories();
					foreach (System.IO.DirectoryInfo l in dirs)
					{
						try
						{
							// In subfolders both listing and deleting are wrapped, so an
							// unreadable subfolder or a lock that cannot be deleted is skipped
							// silently.
							files = l.GetFiles("*" + Constanten.SES_SPERR_EXTENTION);
							if (files.Length > 0)
							{
								if (withDelete)
								{
									foreach(System.IO.FileInfo aFile in files)
									{
										DeleteFromHardDisk(aFile.FullName);
									}
								}
								else
									return true;
							}
						}
							// nur zur Sicherheit 2006-09-12
						catch (System.Exception )
						{}

						// A directory lock of another user in a subfolder also ends the check with
						// true.
						if (existDirectorySemaphore(l.FullName))
							return true;
					}
				} 
			}
			return false;
		}

		/// <summary>
		/// Setzt alle Dateien im Verzeichnis schreibgeschütz
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static void SetDirReadOnly(String path)
		{
			// Only files directly in path are marked, and subfolders are not touched. An error on
			// one file is logged and leaves the remaining files unchanged.
			if (!System.IO.Directory.Exists(path))
				return;

			try
			{
				System.IO.DirectoryInfo d = new System.IO.DirectoryInfo(path);			
				System.IO.FileInfo[] files = d.GetFiles();

				foreach (System.IO.FileInfo f in files)
				{
					SetReadOnlyAttribute(f.FullName, true);
				}
			}
			catch(Exception e)
			{
				LogFile.getLogger().Log(LevTypes.error, "Fehler in SetDirReadOnly() für: " + path + ", Error: " + e);
			}
		}

		/// <summary>
		/// Setzt oder nimmt den ReadOnlyStatus der Datei zurück 
		/// </summary>
		/// <param name="fullName"></param>
		/// <param name="readOnly"></param>
		public static void SetReadOnlyAttribute(string fullName, bool readOnly)
		{
			// Missing files are ignored. Only the ReadOnly bit changes, and all other attributes
			// are kept.
			System.IO.FileInfo file = new FileInfo(fullName);
			if (!file.Exists)
				return;
			System.IO.FileAttributes atts;

			if(readOnly) 
			{
				atts = file.Attributes | System.IO.FileAttributes.ReadOnly;
			}
			else 
			{
				// Clearing ANDs with the inverted flag, so a file without ReadOnly is written back
				// unchanged.
				atts = file.Attributes & ~(System.IO.FileAttributes.ReadOnly);
			}
			System.IO.File.SetAttributes(file.FullName,atts);
		}

		/// <summary>
		/// Prüft ob die job.xml vorhanden ist
		/// </summary>
		/// <param name="dirname"></param>
		/// <returns></returns>
		public static bool isJobXMLDa(string dirname)
		{
			// Held under the shared lock so that the check does not interleave with readJobXMLFile
			// or countIxvoroFiles on another thread. dirname gets a backslash and the job file name
			// appended.
			lock(_lockObject)
			{
				return File.Exists(dirname + "\\" + Constanten.JOBXMLFILE);
			}
        }

        /// <summary>
        /// Liest die JOB.XML-Datei
        /// </summary>
        /// <param name="dirname"></param>
        /// <returns></returns>
        public static Hashtable readJobXMLFile(String fullFilename)
        {
            // Returns null when the file does not exist. Otherwise it returns a table keyed
            // version, guid, datum, user, berater, mandant and beschreibung, filled from the
            // attributes of the job element.
            lock (_lockObject)
            {
                Hashtable hash = null;
                XmlTextReader reader = null;

                try
                {
                    if (File.Exists(fullFilename))
                    {
                        reader = new XmlTextReader(fullFilename);

                        hash = new Hashtable();

                        while (reader.Read())
                        {
                            // All seven keys are added for each job element, with null for any
                            // missing attribute, so the table has either 0 or 7 entries. A second
                            // job element makes Hashtable.Add throw on a duplicate key, and the
                            // catch reports it.
                            if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == "job"))
                            {
                                hash.Add("version", reader.GetAttribute("version"));
                                hash.Add("guid", reader.GetAttribute("guid"));
                                hash.Add("datum", reader.GetAttribute("date"));
                                hash.Add("user", reader.GetAttribute("user"));
                                hash.Add("berater", reader.GetAttribute("consultant"));
                                hash.Add("mandant", reader.GetAttribute("client"));
                                hash.Add("beschreibung", reader.GetAttribute("description"));
                            }
                        }

                        // Fewer than 7 entries therefore means no job element was found. The user
                        // sees an error box, but the empty table is still returned.
                        if (hash.Count < 7)
                        {
                            IMyMessageBox mb = (IMyMessageBox)MyServiceProvider.getInstance().GetService(typeof(IMyMessageBox));
                            mb.ShowErrorBox("Die Datei: " + fullFilename + " ist unvollständig!");
                        }
                    }
                    else
                    {
                        // A missing file is only logged, and null is returned.
                        LogFile.getLogger().Log("Die Datei: " + fullFilename + " ist nicht vorhanden!");
                    }

                }
                catch (Exception e)
                {
                    // Read and parse errors are shown to the user. The table filled so far,
                    // possibly partial, is still returned after the reader is closed.
                    IMyMessageBox mb = (IMyMessageBox)MyServiceProvider.getInstance().GetService(typeof(IMyMessageBox));
                    mb.ShowErrorBox("Fehler beim Einlesen der XML-Datei '" + fullFilename + "': " + e.Message);
                }
                finally
                {
                    if (reader != null)
                        reader.Close();
                }
                return hash;
            }
		}

		
		/// <summary>
		/// Schreibt die Grenzgröße, ab die eine Datei in ein anderes Verzeichnis zur
		/// Prüfung für rdsv4 verschoben wird. Der Dateiname muss dann ein Hash sein.
		/// </summary>
		/// <returns></returns>
		public static bool writeDateiUeberwachungsgroesse(String value)
		{
			ExtendedEinstellungenObject profs = null;		
			try
			{

				// The other stored value is read back first because the whole settings object is
				// saved anew. Without this step the signature flag would be reset to its default.
				bool RASigPruefERechActive = readRASigPruefeRechActive();
				profs = new ExtendedEinstellungenObject();
				profs.dateiUeberWachungsgroesse = value;
				profs.RASigPruefERechActive = RASigPruefERechActive;
				// value is stored unchanged, and readUeberwachungsGroesse later cuts off its last
				// three characters. Callers therefore pass the size with three trailing digits,
				// for example "500000" to read back "500".
				ObjectXMLSerializer.Save(profs, ComponentSingleton.getInstance().getDataDir() + Constanten.EXTENDEDEINSTELLUNGENDATA);
				return true;
			}
			catch (System.Exception e)
			{
				LogFile.getLogger().Log(LevTypes.error, "writeExtendedEinstellungen() - Dateiueberwachungsgroesse: ", e);			
				return false;
			}
		}

		public static bool writeeRechRASigPruefCheck(bool value)
		{
			ExtendedEinstellungenObject profs = null;		
			try
			{
								
				// readUeberwachungsGroesse strips three characters and "000" is appended again, so
				// a stored "750000" is written back as "750000". Without a settings file, the
				// default "500" becomes "500000". A stored value shorter than three characters
				// throws in the reader, and this method returns false.
				String uwg = readUeberwachungsGroesse();
				profs = new ExtendedEinstellungenObject();				
				profs.RASigPruefERechActive = value;
				profs.dateiUeberWachungsgroesse  = uwg + "000";
				ObjectXMLSerializer.Save(profs, ComponentSingleton.getInstance().getDataDir() + Constanten.EXTENDEDEINSTELLUNGENDATA);
				return true;
			}
			catch (System.Exception e)
			{
				LogFile.getLogger().Log(LevTypes.error, "writeExtendedEinstellungen() - eRechnungs: Ausgangsrechnung Sigantur pruefen: ", e);			
				return false;
			}
		}
			
		/// <summary>
		/// Schreibt die Proxy-Einstellungen
		/// </summary>
		/// <param name="user"></param>
		/// <param name="passwort"></param>
		/// <param name="domain"></param>
		/// <param name="port"></param>
		/// <returns></returns>
		public static bool writeProxyEinstellung(String user, String passwort, String domain, String port)
		{
			ProxyEinstellungenObject profs = null;		
			try
			{
				// An empty password is stored as "", and any other password goes through
				// StringUtils.ConvertToBase64. A null password throws on Length, and the method
				// returns false.
				profs = new ProxyEinstellungenObject();
				profs.proxyUser = user;

				if (passwort.Length == 0)
					profs.proxyKennwort = "";
				else
					profs.proxyKennwort = StringUtils.ConvertToBase64(passwort);

				profs.proxyDomain = domain;
				profs.proxyPort = port;
				// Saved to the proxy file in the data directory. Any failure is logged and
				// reported as false.
				ObjectXMLSerializer.Save(profs, ComponentSingleton.getInstance().getDataDir() + Constanten.PROXYFILE);
				return true;
			}
			catch (System.Exception e)
			{
				LogFile.getLogger().Log(LevTypes.error, "writeProxyEinstellung(): ", e);			
				return false;
			}
		}
			
		/// <summary>
		/// Liest die Proxy-Einstellungen
		/// </summary>
		/// <param name="user"></param>
		/// <param name="passwort"></param>
		/// <param name="domain"></param>
		/// <param name="port"></param>
		/// <returns>true, wenn Proxy gesetzt, false wenn nicht gesetzt</returns>
		public static bool readProxyEinstellung(ref String user, ref String passwort, ref String domain, ref String port)
		{
			bool erg = false;
			ProxyEinstellungenObject profs = null;		
			// Without a proxy file, the ref arguments keep their values and false is returned.
			if (File.Exists(ComponentSingleton.getInstance().getDataDir() + Constanten.PROXYFILE))
			{
				profs = new ProxyEinstellungenObject();
				profs = (ProxyEinstellungenObject) ObjectXMLSerializer.Load(profs, ComponentSingleton.getInstance().getDataDir() + Constanten.PROXYFILE);
                // A proxy counts as set when user or domain differs from "", and a null value also
                // counts as different. The password is passed through
                // StringUtils.ConvertFromBase64.
                if (!"".Equals(profs.proxyUser) || !"".Equals(profs.proxyDomain))
                {
                    user = profs.proxyUser;
                    passwort = StringUtils.ConvertFromBase64(profs.proxyKennwort);
                    domain = profs.proxyDomain;
                    port = profs.proxyPort;
				    erg = true;
                }
                else
                {
                    // wenn absichtlich gefüllt, aber leer ist, soll ohne Proxy gearbeitet werden
                    user = "";
                    passwort = "";                    
                    domain = "";
                    port = "";
                }
			}
			// true comes only from the branch that copies the stored values into the ref
			// arguments.
			return erg;
		}
			
		/// <summary>
		/// Gibt die Grenzgröße zurück, ab die eine Datei in ein anderes Verzeichnis zur
		/// Prüfung für rdsv4 verschoben wird. Der Dateiname muss dann ein Hash sein.
		/// </summary>
		/// <returns></returns>
		public static string readUeberwachungsGroesse()
		{
			ExtendedEinstellungenObject profs = null;		
			
			// The default "500" applies only when no settings file exists. A stored value loses
			// its last three characters, so "500000" gives "500". There is no try block here, so a
			// value shorter than three characters, or a null value, throws to the caller.
			string erg = "500";
			if (File.Exists(ComponentSingleton.getInstance().getDataDir() + Constanten.EXTENDEDEINSTELLUNGENDATA))
			{
				profs = new ExtendedEinstellungenObject();
				profs = (ExtendedEinstellungenObject) ObjectXMLSerializer.Load(profs, ComponentSingleton.getInstance().getDataDir() + Constanten.EXTENDEDEINSTELLUNGENDATA);
				erg = profs.dateiUeberWachungsgroesse.Substring(0, profs.dateiUeberWachungsgroesse.Length - 3);					
				
			}
			return erg;
		}

		public static bool readRASigPruefeRechActive()
		{
			ExtendedEinstellungenObject profs = null;		
			
			// false when the settings file is missing, otherwise the stored flag.
			bool erg = false;
			if (File.Exists(ComponentSingleton.getInstance().getDataDir() + Constanten.EXTENDEDEINSTELLUNGENDATA))
			{
				profs = new ExtendedEinstellungenObject();
				profs = (ExtendedEinstellungenObject) ObjectXMLSerializer.Load(profs, ComponentSingleton.getInstance().getDataDir() + Constanten.EXTENDEDEINSTELLUNGENDATA);
				
				erg = profs.RASigPruefERechActive;
			}
			return erg;
		}

        /// <summary>
        /// Zählt alle 'Bediteile' im Directory, d.h. bekannte Extensions, job.xml wird skipped
        /// </summary>
        /// <param name="spfad"></param>
        /// <param name="iJobxml">1 = DMS, 2 = eRechnung, 3 = RDSv4</param>
        /// <returns></returns>
        public static int countIxvoroFiles(String spfad, int iJobxml)
        {
            int erg = 0;
            // Runs under the shared lock. A missing folder gives 0.
            lock (_lockObject)
            {
                System.IO.DirectoryInfo d = new System.IO.DirectoryInfo(spfad);

                if (d.Exists)
                {
                    System.IO.FileInfo[] files = d.GetFiles();
                    foreach (System.IO.FileInfo f in files)
                    {
                        // Top-level files are counted through isIxvoroFile, which leaves out locks,
                        // job files, files with a sidecar and unknown types.
                        if (isIxvoroFile(f, iJobxml))
                            erg += 1;
                    }
                    // wenn DMS, dann in Unterverzeichnisse reingehen und die Dokumente auch zählen
                    if (iJobxml == Constanten.JOBXML_RDS_DMS)
                    {
                        // In DMS mode, every file in each direct subfolder is added without any
                        // type filter, except for a subfolder named exactly "thumb" in lower case.
                        // Deeper levels are not counted, and an unreadable subfolder is skipped.
                        System.IO.DirectoryInfo[] dirs = d.GetDirectories();
                        foreach (System.IO.DirectoryInfo l in dirs)
                        {
                            try
                            {
                                if ("thumb".Equals(l.Name))
                                    continue;
                                
                                erg += l.GetFiles().Length;
                            }
                                // nur zur Sicherheit 2006-09-12
                            catch (System.Exception)
                            { }
                        }
                    }
                }
            }
            return erg;
		}

		/// <summary>
		/// Explicit IMyFileUtils member that forwards to the static method.
		/// </summary>
		int IMyFileUtils.countIxvoroFile(String spfad, int iJobxml)
		{
			return countIxvoroFiles(spfad, iJobxml);
		}

        /// <summary>
        /// Prüft, ob dieses File einen IXVORO-Extension hat oder nicht.
        /// Das Guidfile, die job.xml "Dateinamen werden nicht geprüft
        /// </summary>
        /// <param name="file"></param>
        /// <param name="iIsJobXML">1 = DMS, 2 = eRechnung, 3 = RDSv4</param>
        /// <returns></returns>
        public static bool isIxvoroFile(FileInfo file, int iIsJobXML)
        {	
            // Prüfen ob File(kein lockfile, kein guidfile, kein .sis.thumb) 
            try
            {
                // Netzwerkdateien beginnen mit '~~~~', diese nicht zählen
                if (file.Name.StartsWith("~"))
                    return false;

                // The job file is excluded regardless of case, as are the three generated index
                // and content files.
                if ("JOB.XML".Equals(file.Name.ToUpper()))
                    return false;

                // Dateinamen, die gefilter werden sollen (klein schreiben)
                if ("_index.xslt".Equals(file.Name.ToLower()))
                    return false;
                if ("_index.html".Equals(file.Name.ToLower()))
                    return false;
                if ("_inhalt.html".Equals(file.Name.ToLower()))
                    return false;

                // Only the last extension is compared with the directory lock extension.
                if (Constanten.SET_SPERR_EXTENTION.Equals(file.Extension.ToLower()))
                    return false;
                // A file with a .ids sidecar is not counted again, for example scan.pdf next to
                // scan.pdf.ids.
                if (existGuidFile(file.FullName))
                    return false;
               
                // Known document extensions count in every mode, and .PKCS7 is in this list too.
                // Signature and certificate extensions count only in eRechnung mode, so
                // invoice.p7s is counted there but not for DMS or RDSv4.
                if (isIxvoroExtension(file.Extension.ToUpper()))
                    return true;

                if (iIsJobXML == Constanten.JOBXML_ERECHNUNG)
                {
                    if (isSigExtention(file.Extension.ToUpper()))
                        return true;
                }

                return false;
            }
            catch (System.Exception e)
            {
                // Any error, for example on a file that vanished, is logged and the file is not
                // counted.
                LogFile.getLogger().Log(LevTypes.error, "isIxvoroFile()==>" + e.Message);
                return false;
            }
		}

		/// <summary>
		///  meldet true, falls Signatur- oder Zertifikats-Dateiendungen zutreffen
		/// </summary>
		/// <param name="fileExt"></param>
		/// <returns></returns>
		public static bool isSigExtention(String fileExt)
		{
			// Expects the extension upper-cased with its leading dot, as isIxvoroFile passes it, so
			// ".p7s" in lower case does not match.
			if (fileExt.Equals(".P7S")
				|| fileExt.Equals(".ADS")
				|| fileExt.Equals(".P7B")
				|| fileExt.Equals(".PKCS7")
				|| fileExt.Equals(".CMS")
				|| fileExt.Equals(".SIG")
				|| fileExt.Equals(".CRT")
				|| fileExt.Equals(".CER")
				|| fileExt.Equals(".P7C")
				|| fileExt.Equals(".P7Z"))
				return true;
			else
				return false;
		}
		
		/// <summary>
		///  meldet true, falls DMS, RDS, eRechnung Dateiendungen zutreffen
		/// </summary>
		/// <param name="fileExt"></param>
		/// <returns></returns>
		public static bool isIxvoroExtension(String fileExt)
		{
			// Same contract as isSigExtention: upper case with the dot, so ".pdf" must be passed
			// as ".PDF".
			if (fileExt.Equals(".GIF")
				|| fileExt.Equals(".JPEG")
				|| fileExt.Equals(".PNG")
				|| fileExt.Equals(".JPG")
				|| fileExt.Equals(".TIFF")
				|| fileExt.Equals(".BMP")
				|| fileExt.Equals(".TIF")
				|| fileExt.Equals(".CSV")
				|| fileExt.Equals(".MSG")
				|| fileExt.Equals(".DOC")
				|| fileExt.Equals(".DOCX")
				|| fileExt.Equals(".ODS")
				|| fileExt.Equals(".ODT")
				|| fileExt.Equals(".PDF")
				|| fileExt.Equals(".XPS")
				|| fileExt.Equals(".RTF")
				|| fileExt.Equals(".PK7")
				|| fileExt.Equals(".PKCS7")
				|| fileExt.Equals(".P7M")
				|| fileExt.Equals(".TXT")
				|| fileExt.Equals(".XLS")
				|| fileExt.Equals(".XLSX")
				|| fileExt.Equals(".XML")
				|| fileExt.Equals(".ZIP"))
				return true;
			else 
				return false;
		}


        /// <summary>
        /// Sends filePath to the recycle bin through the shell without a confirmation dialog. The
        /// result of SHFileOperation is not checked, so a failure passes silently.
        /// </summary>
        public static void MoveToPapierkorb(string filePath)
        {
            SHFILEOPSTRUCT FileOp = new SHFILEOPSTRUCT();
            FileOp.wFunc = FO_DELETE;

            // pFrom is a list of names ended by an empty name, so the path is followed by
            // terminator characters. Only this one path is listed.
            FileOp.pFrom = filePath + '\0' +'\0';
            // The two flags are combined into the short field: allow undo, which uses the recycle
            // bin, and no confirmation.
            FileOp.fFlags = FOF_ALLOWUNDO | FOF_NOCONFIRMATION;
            SHFileOperation(ref FileOp);
        }

	}
}

/*
 * Builds a shortcut path inside a given folder or special system folder, then reports whether that
 * file exists, creates it through the Windows Script Host, or deletes it. Exists and Update derive
 * the path the same way, so Exists checks exactly the shortcut that Update creates or removes. The
 * SpecialFolder overloads resolve the folder with Environment.GetFolderPath and hand off to the
 * string versions.
 */
using System;
using TORDEREL.IXVORO;
using System.IO;
using IWshRuntimeLibrary;

namespace TORDEREL.DMS.Scanning
{
    public class Link
    {
        public static bool Exists(string DirectoryPath, string LinkPathName)
        {
            DirectoryInfo FolderObj = new DirectoryInfo(DirectoryPath);
            FileInfo fi = new FileInfo(LinkPathName);
            // Only the file-name part of LinkPathName is kept, and ".lnk" is appended, so
            // "C:\Apps\Scan.exe" with folder "D:\Desk" gives "D:\Desk\Scan.exe.lnk".
            string LinkPathString = FolderObj.FullName + "\\" + fi.Name + ".lnk";
            FileInfo fiLinkFile = new FileInfo(LinkPathString);
            return fiLinkFile.Exists;

        }

        public static bool Exists(Environment.SpecialFolder folder, string LinkPathName)
        {
            return Exists(Environment.GetFolderPath(folder), LinkPathName);
        }

        public static void Update(Environment.SpecialFolder folder, string TargetPathName, string IconLocation, string Arguments, string LinkPathName, bool install)
        {
            Update(Environment.GetFolderPath(folder), TargetPathName, IconLocation, Arguments, LinkPathName, install);
        }

        public static void Update(string DirectoryPath, string TargetPathName, string IconLocation, string arguments, string LinkPathName, bool Create)
        {
            DirectoryInfo FolderObj = new DirectoryInfo(DirectoryPath);
            FileInfo fi = new FileInfo(LinkPathName);
            string LinkPathString = FolderObj.FullName + "\\" + fi.Name + ".lnk";
            FileInfo fiLinkFile = new FileInfo(LinkPathString);

            if (Create == true)
            {
                // An existing shortcut is left untouched, so a changed target, icon or arguments
                // is never written to it.
                if (fiLinkFile.Exists == true)
                    return;

                try
                {
                    WshShell wshSC = new WshShell();
                    IWshShortcut Scut = (IWshShortcut)wshSC.CreateShortcut(fiLinkFile.FullName);

                    Scut.TargetPath = TargetPathName;

                    // The ",0" suffix picks the first icon in the file; when no icon is given, the
                    // target's own icon is used.
                    if (IconLocation != null)
                        Scut.IconLocation = IconLocation + ",0";
                    else
                        Scut.IconLocation = TargetPathName + ",0";

                    if (arguments != null)
                        Scut.Arguments = arguments;

                    Scut.Save();
                }
                catch (Exception en)
                {
                    // Failures are logged and shown but not rethrown, so callers cannot tell
                    // whether the shortcut was saved.
                    ScanLog.WriteLog("Exception: " + en.Message);
                    MessageSingleton.getInstance().ShowErrorBox(en.Message);
                }
            }
            else
            {
                // Removing a shortcut that is not there does nothing.
                if (fiLinkFile.Exists == false)
                    return;

                try
                {
                    fiLinkFile.Delete();
                }
                catch (Exception en)
                {
                    ScanLog.WriteLog("Exception: " + en.Message);
                    MessageSingleton.getInstance().ShowErrorBox(en.Message);
                }
            }
        }
    }
}

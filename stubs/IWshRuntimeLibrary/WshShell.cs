/*
 * Stand-in for the Windows Script Host shell object (COM IWshRuntimeLibrary), with only the members
 * the code calls: WshShell/WshShellClass, IWshShell3.SpecialFolders.Item and CreateShortcut, and
 * IWshShortcut with TargetPath, Arguments, Description, IconLocation, WorkingDirectory and Save.
 *
 * SpecialFolders.Item resolves a Script Host folder name (e.g. "AllUsersDesktop") to the folder
 * Environment.GetFolderPath gives for it and creates the folder if it is missing. Where that path
 * is empty, as under Mono for the all-users desktop, start menu and startup folders, SendTo,
 * Startup, StartMenu, Programs, Favorites, Recent, NetHood and PrintHood, the folder is
 * <LocalApplicationData>/WshSpecialFolders/<name>, e.g. ~/.local/share/WshSpecialFolders/AllUsersDesktop.
 * Desktop, MyDocuments, Fonts and Templates land where Mono puts them (e.g. ~/Desktop). A name the
 * Script Host does not know gives "", as it does on Windows.
 *
 * A shortcut is written by Save as a small UTF-8 text file at the path given to CreateShortcut
 * (e.g. "...\Belegtransfer V.3.2.lnk"), a [Shortcut] section with one line per property, in place
 * of the binary Windows .lnk format. Code that looks for or deletes the .lnk file by name finds it.
 * Save creates the shortcut's folder when it is missing: the folders of a Windows profile that
 * the code builds from Environment.GetFolderPath (e.g. <ApplicationData>\Microsoft\Internet
 * Explorer\Quick Launch, under Mono ~/.config/Microsoft/Internet Explorer/Quick Launch) do not
 * exist in a Mono home. Where GetFolderPath itself is empty under Mono (SendTo, Startup), the code
 * builds "\<name>.lnk", which MONO_IOMAP=all puts in the root folder, "/<name>.lnk".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public interface IWshCollection
    {
        object Item(ref object Index);
    }

    public interface IWshShell3
    {
        IWshCollection SpecialFolders { get; }
        object CreateShortcut(string PathLink);
    }

    public interface IWshShortcut
    {
        string FullName { get; }
        string TargetPath { get; set; }
        string Arguments { get; set; }
        string Description { get; set; }
        string IconLocation { get; set; }
        string WorkingDirectory { get; set; }
        void Save();
    }

    public class WshShell : IWshShell3
    {
        public IWshCollection SpecialFolders
        {
            get { return new WshCollection(); }
        }

        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    public class WshShellClass : WshShell
    {
    }

    class WshCollection : IWshCollection
    {
        static readonly Dictionary<string, Environment.SpecialFolder> folders = new Dictionary<string, Environment.SpecialFolder>(StringComparer.OrdinalIgnoreCase)
        {
            { "AllUsersDesktop", Environment.SpecialFolder.CommonDesktopDirectory },
            { "AllUsersStartMenu", Environment.SpecialFolder.CommonStartMenu },
            { "AllUsersPrograms", Environment.SpecialFolder.CommonPrograms },
            { "AllUsersStartup", Environment.SpecialFolder.CommonStartup },
            { "Desktop", Environment.SpecialFolder.DesktopDirectory },
            { "Favorites", Environment.SpecialFolder.Favorites },
            { "Fonts", Environment.SpecialFolder.Fonts },
            { "MyDocuments", Environment.SpecialFolder.Personal },
            { "NetHood", Environment.SpecialFolder.NetworkShortcuts },
            { "PrintHood", Environment.SpecialFolder.PrinterShortcuts },
            { "Programs", Environment.SpecialFolder.Programs },
            { "Recent", Environment.SpecialFolder.Recent },
            { "SendTo", Environment.SpecialFolder.SendTo },
            { "StartMenu", Environment.SpecialFolder.StartMenu },
            { "Startup", Environment.SpecialFolder.Startup },
            { "Templates", Environment.SpecialFolder.Templates },
        };

        public object Item(ref object Index)
        {
            string name = Convert.ToString(Index);
            Environment.SpecialFolder folder;
            if (!folders.TryGetValue(name, out folder))
                return "";
            string path = Environment.GetFolderPath(folder);
            if (path.Length == 0)
                path = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "WshSpecialFolders"), name);
            Directory.CreateDirectory(path);
            return path;
        }
    }

    class WshShortcut : IWshShortcut
    {
        readonly string fullName;

        public WshShortcut(string pathLink)
        {
            fullName = pathLink;
            TargetPath = Arguments = Description = IconLocation = WorkingDirectory = "";
        }

        public string FullName { get { return fullName; } }
        public string TargetPath { get; set; }
        public string Arguments { get; set; }
        public string Description { get; set; }
        public string IconLocation { get; set; }
        public string WorkingDirectory { get; set; }

        public void Save()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[Shortcut]\n");
            sb.Append("TargetPath=").Append(TargetPath).Append('\n');
            sb.Append("Arguments=").Append(Arguments).Append('\n');
            sb.Append("WorkingDirectory=").Append(WorkingDirectory).Append('\n');
            sb.Append("IconLocation=").Append(IconLocation).Append('\n');
            sb.Append("Description=").Append(Description).Append('\n');
            Directory.CreateDirectory(Path.GetDirectoryName(fullName));
            File.WriteAllText(fullName, sb.ToString(), new UTF8Encoding(false));
        }
    }
}

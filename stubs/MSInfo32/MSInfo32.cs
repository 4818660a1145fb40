/*
 * Stand-in for msinfo32.exe, Windows' system information tool, which 004's SystemInfo.Show starts
 * through HKLM Software\Microsoft\Shared Tools\MSInfo, value Path. One window, "Systeminformationen",
 * listing what it reads from this machine: operating system (/etc/os-release), machine name, user,
 * processors (/proc/cpuinfo), memory (/proc/meminfo) and runtime version.
 */
using System;
using System.IO;
using System.Windows.Forms;

static class MSInfo32
{
    [STAThread]
    static void Main()
    {
        ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        list.Columns.Add("Element");
        list.Columns.Add("Wert");
        Type mono = Type.GetType("Mono.Runtime");
        string[,] items = {
            { "Betriebssystem", ProcValue("/etc/os-release", "PRETTY_NAME", '=').Trim('"') + " (" + Environment.OSVersion + ")" },
            { "64-Bit-Betriebssystem", Environment.Is64BitOperatingSystem ? "Ja" : "Nein" },
            { "Computername", Environment.MachineName },
            { "Benutzername", Environment.UserDomainName + "\\" + Environment.UserName },
            { "Prozessor", ProcValue("/proc/cpuinfo", "model name", ':') },
            { "Anzahl Prozessoren", Environment.ProcessorCount.ToString() },
            { "Gesamter physischer Speicher", ProcValue("/proc/meminfo", "MemTotal", ':') },
            { "Verfügbarer physischer Speicher", ProcValue("/proc/meminfo", "MemAvailable", ':') },
            { "Laufzeitversion", Environment.Version + (mono == null ? "" : " (Mono " + mono.GetMethod("GetDisplayName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, null) + ")") },
        };
        for (int i = 0; i < items.GetLength(0); i++)
            list.Items.Add(new ListViewItem(new string[] { items[i, 0], items[i, 1] }));
        list.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        Form form = new Form { Text = "Systeminformationen", Width = 800, Height = 300, StartPosition = FormStartPosition.CenterScreen };
        form.Controls.Add(list);
        Application.Run(form);
    }

    // The value of the first line of a text file that starts with key, after the separator; empty
    // when the file or the line is missing.
    static string ProcValue(string file, string key, char separator)
    {
        if (File.Exists(file))
            foreach (string line in File.ReadAllLines(file))
                if (line.StartsWith(key) && line.IndexOf(separator) > 0)
                    return line.Substring(line.IndexOf(separator) + 1).Trim();
        return "";
    }
}

/*
 * Stand-in for the Windows Task Scheduler, the host service that keeps named tasks (program,
 * parameters, comment, account, schedule) and starts them on time. It keeps the tasks in one XML
 * file, <LocalApplicationData>/WindowsTaskScheduler/Tasks.xml (under Mono ~/.local/share/...), so
 * a task created, listed and deleted through it round-trips across processes. It starts nothing:
 * run the program a task names by hand or from cron. The account password is taken but not
 * stored, as nothing runs under it here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace WindowsTaskScheduler
{
    /// <summary>The machine's scheduled tasks, read from and written to the task file.</summary>
    public class ScheduledTasks
    {
        public static readonly string TaskFile = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "WindowsTaskScheduler"), "Tasks.xml");

        static readonly XmlSerializer serializer = new XmlSerializer(typeof(List<Task>), new XmlRootAttribute("Tasks"));

        internal static List<Task> Read()
        {
            if (!File.Exists(TaskFile))
                return new List<Task>();
            using (FileStream fs = File.OpenRead(TaskFile))
                return (List<Task>)serializer.Deserialize(fs);
        }

        internal static void Write(List<Task> tasks)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(TaskFile));
            using (FileStream fs = File.Create(TaskFile))
                serializer.Serialize(fs, tasks);
        }

        /// <summary>The task of that name, or null if there is none.</summary>
        public Task OpenTask(string name)
        {
            return Read().Find(t => t.Name == name);
        }

        /// <summary>A new task of that name; it is kept once Save is called.</summary>
        public Task CreateTask(string name)
        {
            if (OpenTask(name) != null)
                throw new ArgumentException("Die Aufgabe \"" + name + "\" ist bereits vorhanden.");
            return new Task { Name = name };
        }

        /// <summary>Removes the task; false if there was none of that name.</summary>
        public bool DeleteTask(string name)
        {
            List<Task> tasks = Read();
            if (tasks.RemoveAll(t => t.Name == name) == 0)
                return false;
            Write(tasks);
            return true;
        }
    }

    public enum TriggerInterval { Einmal, Taeglich, Woechentlich }

    public class Trigger
    {
        public TriggerInterval Interval;
        public DateTime Start;

        public override string ToString()
        {
            switch (Interval)
            {
                case TriggerInterval.Taeglich: return "Täglich um " + Start.ToString("HH:mm") + ", ab " + Start.ToString("dd.MM.yyyy");
                case TriggerInterval.Woechentlich: return "Wöchentlich am " + Start.ToString("dddd", new System.Globalization.CultureInfo("de-DE")) + " um " + Start.ToString("HH:mm") + ", ab " + Start.ToString("dd.MM.yyyy");
                default: return "Einmal am " + Start.ToString("dd.MM.yyyy") + " um " + Start.ToString("HH:mm");
            }
        }
    }

    public class Task
    {
        public string Name;
        public string ApplicationName = "";
        public string Parameters = "";
        public string Comment = "";
        public string AccountName = "";
        public List<Trigger> Triggers = new List<Trigger>();

        public void SetAccountInformation(string accountName, string password)
        {
            AccountName = accountName ?? "";
        }

        /// <summary>Writes the task to the task file, replacing the stored one of the same name.</summary>
        public void Save()
        {
            List<Task> tasks = ScheduledTasks.Read();
            tasks.RemoveAll(t => t.Name == Name);
            tasks.Add(this);
            ScheduledTasks.Write(tasks);
        }

        /// <summary>
        /// The task's property sheet, reduced to its schedule: one trigger (once, daily or weekly
        /// from a start time). OK saves the task and returns true.
        /// </summary>
        public bool DisplayPropertySheet(IWin32Window owner)
        {
            Trigger trigger = Triggers.Count > 0 ? Triggers[0] : new Trigger { Interval = TriggerInterval.Taeglich, Start = DateTime.Today.AddHours(DateTime.Now.Hour + 1) };
            using (Form form = new Form())
            {
                form.Text = Name;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MinimizeBox = form.MaximizeBox = false;
                form.ClientSize = new System.Drawing.Size(320, 110);
                ComboBox interval = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(10, 10), Width = 140 };
                interval.Items.AddRange(new object[] { "Einmal", "Täglich", "Wöchentlich" });
                interval.SelectedIndex = (int)trigger.Interval;
                DateTimePicker start = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd.MM.yyyy HH:mm", Value = trigger.Start, Location = new System.Drawing.Point(160, 10), Width = 150 };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(150, 70) };
                Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(235, 70) };
                form.Controls.AddRange(new Control[] { interval, start, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog(owner) != DialogResult.OK)
                    return false;
                trigger.Interval = (TriggerInterval)interval.SelectedIndex;
                trigger.Start = start.Value;
            }
            Triggers.Clear();
            Triggers.Add(trigger);
            Save();
            return true;
        }
    }
}

/*
 * One scheduled task of the Windows Task Scheduler, chosen by name with Init (the names are
 * Constanten.TASK_NAME_SENDEN and TASK_NAME_BELEGTYP). TaskNeu creates it for a program with its
 * parameters, comment and account, replacing a task of the same name; TaskEinstellungAendern opens
 * its property sheet, where the schedule is set; TaskLoeschen removes it, and a missing task is no
 * error; GetTaskInfo lists its schedule as text, one entry per trigger, empty when the task does
 * not exist. The code spells the namespace both TaskScheduler and TaskSchedular; the class stands
 * in both.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using TORDEREL.IXVORO.Contracts;
using WindowsTaskScheduler;

namespace TORDEREL.IXVORO.TaskScheduler
{
    public class IxvoroScedularTask : IScedularTask
    {
        private string taskName;
        private ScheduledTasks scheduledTasks;

        public void Init(String taskName)
        {
            this.taskName = taskName;
            scheduledTasks = new ScheduledTasks();
        }

        public void DeInit()
        {
            scheduledTasks = null;
        }

        public void TaskEinstellungAendern(IWin32Window win32window)
        {
            Task task = scheduledTasks.OpenTask(taskName);
            if (task != null)
            {
                task.DisplayPropertySheet(win32window);
            }
        }

        public void TaskNeu(IWin32Window win32window, String AppName, String param, String commentar, String user, String passwort)
        {
            scheduledTasks.DeleteTask(taskName);
            Task task = scheduledTasks.CreateTask(taskName);
            task.ApplicationName = AppName;
            task.Parameters = param;
            task.Comment = commentar;
            task.SetAccountInformation(user, passwort);
            task.Save();
        }

        public void TaskLoeschen()
        {
            scheduledTasks.DeleteTask(taskName);
        }

        public ArrayList GetTaskInfo()
        {
            ArrayList info = new ArrayList();
            Task task = scheduledTasks.OpenTask(taskName);
            if (task != null)
            {
                foreach (Trigger trigger in task.Triggers)
                {
                    info.Add(trigger.ToString());
                }
            }
            return info;
        }
    }
}

namespace TORDEREL.IXVORO.TaskSchedular
{
    public class IxvoroScedularTask : TORDEREL.IXVORO.TaskScheduler.IxvoroScedularTask
    {
    }
}

/*
 * IAppUtil service: starting and activating applications through StarterUtils, and the
 * single-start check of IXVOROTools.OtherInstanceRunning (001). A named mutex is not shared
 * between processes under Mono, so the check holds a lock on a file of the same name in the temp
 * folder instead; the lock ends with the process.
 */
using System;
using System.IO;
using System.Windows.Forms;

using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;

namespace TORDEREL.IXVORO
{
    [Service(LazyCreation = true, Promote = true)]
    internal class AppUtil : IAppUtil
    {
        // The lock is kept in a static field so it outlives this call.
        private static FileStream lockFile;

        internal AppUtil(IServiceProvider provider)
        {
        }

        void IAppUtil.ActivateApplication_overProcess(string name, string title)
        {
            StarterUtils.ActivateApplication_overProcess(name, title);
        }

        bool IAppUtil.ApplicationRunning(string name, string title)
        {
            return StarterUtils.ApplicationRunning(name, title);
        }

        void IAppUtil.StartApplication(string exeFileName, string arguments, bool maximized, bool waitForExit)
        {
            StarterUtils.StartApplication(exeFileName, arguments, maximized, waitForExit);
        }

        bool IAppUtil.ActivatePrevInstance()
        {
            return StarterUtils.ActivatePrevInstance();
        }

        // return false: first start; return true: the program is already running.
        bool IAppUtil.OtherInstanceRunning()
        {
            if (lockFile != null)
                return false;
            string lockName = Path.Combine(Path.GetTempPath(), Application.ProductName + "_MultiStartPrevent");
            FileStream stream = new FileStream(lockName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            try
            {
                stream.Lock(0, 1);
            }
            catch (IOException)
            {
                stream.Close();
                return true; // another program is running
            }
            lockFile = stream;
            return false;
        }

        void IAppUtil.SetForegroundWindowEx(Form form)
        {
            if (form.WindowState == FormWindowState.Minimized)
                form.WindowState = FormWindowState.Normal;
            form.Activate();
        }

        void IAppUtil.abInDenVordergrund(Form form)
        {
            form.TopMost = true;
            form.BringToFront();
            form.TopMost = false;
        }
    }
}

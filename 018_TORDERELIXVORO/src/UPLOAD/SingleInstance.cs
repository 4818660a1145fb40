/*
 * Lets only one main window of the program run. A named mutex is not shared between processes
 * under Mono, so the first instance holds a lock on a file in the temp folder, under the name
 * IAppUtil.OtherInstanceRunning checks; the lock ends with Stop or with the process.
 */
using System;
using System.IO;
using System.Windows.Forms;

using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;

namespace TORDEREL.IXVORO.UPLOAD
{
    public class SingleInstance
    {
        private static FileStream lockFile;

        /// <summary>true: this is the first instance and now holds the lock</summary>
        public static bool Start()
        {
            string lockName = Path.Combine(Path.GetTempPath(), Application.ProductName + "_MultiStartPrevent");
            FileStream stream = new FileStream(lockName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            try
            {
                stream.Lock(0, 1);
            }
            catch (IOException)
            {
                stream.Close();
                return false;
            }
            lockFile = stream;
            return true;
        }

        /// <summary>brings the window of the first instance to the front</summary>
        public static void ShowFirstInstance()
        {
            IAppUtil appUtil = (IAppUtil)MyServiceProvider.getInstance().GetService(typeof(IAppUtil));
            appUtil.ActivatePrevInstance();
        }

        public static void Stop()
        {
            if (lockFile != null)
            {
                lockFile.Unlock(0, 1);
                lockFile.Close();
                lockFile = null;
            }
        }
    }
}

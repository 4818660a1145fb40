/*
 * Manages a scheduled task named at Init and released by DeInit. TaskNeu passes the app,
 * parameters, comment and credentials, and GetTaskInfo returns an ArrayList.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace TORDEREL.IXVORO.Contracts
{
    public interface IScedularTask
    {
         void Init(String taskName);
		void DeInit();
		void TaskEinstellungAendern(IWin32Window win32window);
		void TaskNeu(IWin32Window win32window, String AppName, String param, String commentar, String user, String passwort);
		void TaskLoeschen();
		ArrayList GetTaskInfo();
    }
}

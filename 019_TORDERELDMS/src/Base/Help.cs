/*
 * HTML help of the scan module (Scan-Modul.chm, a topic number per dialog). Compiled HTML help is
 * a Windows host feature that does not exist here: showing a topic does nothing, and a help
 * request counts as handled.
 */
using System;
using System.Windows.Forms;

namespace TORDEREL.DMS.Base
{
	public class Help
	{
		public static void Show(IntPtr owner, string helpFile, int topicId)
		{
		}

		public static void ShowDirect(IntPtr owner, string helpFile, int topicId, ref HelpEventArgs hlpevent)
		{
			Show(owner, helpFile, topicId);
			if (hlpevent != null)
				hlpevent.Handled = true;
		}
	}
}

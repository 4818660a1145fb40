/*
 * HTML help of the scan module (Scan-Modul.chm, a topic number per dialog), shown through Windows
 * Forms' help for the owner window. Mono's Windows Forms has no compiled HTML help: there the call
 * shows nothing. A help request that was answered counts as handled.
 */
using System;
using System.Windows.Forms;

namespace TORDEREL.DMS.Base
{
	public class Help
	{
		public static void Show(IntPtr owner, string helpFile, int topicId)
		{
			System.Windows.Forms.Help.ShowHelp(Control.FromHandle(owner), helpFile, HelpNavigator.TopicId, topicId.ToString());
		}

		public static void ShowDirect(IntPtr owner, string helpFile, int topicId, ref HelpEventArgs hlpevent)
		{
			Show(owner, helpFile, topicId);
			if (hlpevent != null)
				hlpevent.Handled = true;
		}
	}
}

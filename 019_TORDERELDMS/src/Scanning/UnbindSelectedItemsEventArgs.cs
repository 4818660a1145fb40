/*
 * Event data of the Thumbnail control's UnbindSelectedItems event (no data of its own).
 */
using System;

namespace TORDEREL.DMS.Scanning
{
	public class UnbindSelectedItemsEventArgs : EventArgs
	{
	}
}

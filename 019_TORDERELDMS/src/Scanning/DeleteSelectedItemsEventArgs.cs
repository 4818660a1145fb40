/*
 * Event data of the Thumbnail control's DeleteSelectedItems event (no data of its own).
 */
using System;

namespace TORDEREL.DMS.Scanning
{
	public class DeleteSelectedItemsEventArgs : EventArgs
	{
	}
}

/*
 * Event data of the Thumbnail control's merge event: the selected receipts into the first one, or
 * (BindWithPrevious) the selected receipt onto the one before it.
 */
using System;

namespace TORDEREL.DMS.Scanning
{
	public class AppendSelectedItemsEventArgs : EventArgs
	{
		public bool BindWithPrevious;

		public AppendSelectedItemsEventArgs(bool bindWithPrevious)
		{
			BindWithPrevious = bindWithPrevious;
		}
	}
}

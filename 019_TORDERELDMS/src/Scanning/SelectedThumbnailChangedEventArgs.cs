/*
 * Event data of the Thumbnail control's SelectedThumbnailChanged event (no data of its own).
 */
using System;

namespace TORDEREL.DMS.Scanning
{
	public class SelectedThumbnailChangedEventArgs : EventArgs
	{
	}
}

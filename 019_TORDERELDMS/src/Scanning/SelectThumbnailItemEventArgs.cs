/*
 * Event data of the Thumbnail control's item events; Direction: true = next, false = previous.
 */
using System;

namespace TORDEREL.DMS.Scanning
{
	public class SelectThumbnailItemEventArgs : EventArgs
	{
		public bool Direction;

		public SelectThumbnailItemEventArgs(bool direction)
		{
			Direction = direction;
		}
	}
}

/*
 * Event data of ScanDirectory: the folder and whether it is entered or left.
 */
using System;
using System.IO;

namespace TORDEREL.DMS.Scanning
{
	public class DirectoryEventArgs : EventArgs
	{
		public ScanDirectoryAction Action;
		public DirectoryInfo Info;

		public DirectoryEventArgs(DirectoryInfo info, ScanDirectoryAction action)
		{
			Info = info;
			Action = action;
		}
	}
}

/*
 * Walks a folder tree and raises DirectoryEvent (Enter, then Leave) for every folder that holds a
 * file matching SearchPattern; folders without a match are only walked through.
 */
using System.IO;

namespace TORDEREL.DMS.Scanning
{
	public class ScanDirectory
	{
		public delegate void DirectoryEventHandler(object sender, DirectoryEventArgs e);
		public event DirectoryEventHandler DirectoryEvent;

		public string SearchPattern = "*.*";

		public void WalkDirectory(string path)
		{
			DirectoryInfo dir = new DirectoryInfo(path);
			if (dir.Exists)
				Walk(dir);
		}

		private void Walk(DirectoryInfo dir)
		{
			bool match = dir.GetFiles(SearchPattern).Length > 0;
			if (match && DirectoryEvent != null)
				DirectoryEvent(this, new DirectoryEventArgs(dir, ScanDirectoryAction.Enter));
			foreach (DirectoryInfo sub in dir.GetDirectories())
				Walk(sub);
			if (match && DirectoryEvent != null)
				DirectoryEvent(this, new DirectoryEventArgs(dir, ScanDirectoryAction.Leave));
		}
	}
}

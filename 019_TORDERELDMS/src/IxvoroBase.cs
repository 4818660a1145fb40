/*
 * File helpers of the scan module: unique time-stamped scan file names, the receipts of a scan
 * folder in name order, deleting and moving a receipt together with its side files (through the
 * common library's FileUtilities), and byte sizes as readable text.
 */
using System;
using System.IO;
using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;

namespace TORDEREL.IXVORO.Base
{
	public class IxvoroBase
	{
		private static object _lockObject = new object();
		private static string m_lastName = "";

		/// <summary>
		/// Dateiname aus Datum und Uhrzeit bis auf die Millisekunde (yyyyMMdd_HHmmssfff); zwei
		/// Aufrufe in derselben Millisekunde erhalten verschiedene Namen.
		/// </summary>
		public static string getFilenameFromDateTime()
		{
			lock (_lockObject)
			{
				string name = FileUtilities.BuildFileDateTimeStamp(DateTime.Now, FileUtilities.FileDatePrecision.Secondsf3);
				while (name == m_lastName)
				{
					System.Threading.Thread.Sleep(1);
					name = FileUtilities.BuildFileDateTimeStamp(DateTime.Now, FileUtilities.FileDatePrecision.Secondsf3);
				}
				m_lastName = name;
				return name;
			}
		}

		/// <summary>
		/// Alle *.tif des Verzeichnisses mit Pfad, nach Namen sortiert.
		/// </summary>
		public static string[] getDirSorted(string dir)
		{
			string[] files = Directory.GetFiles(dir, "*.tif");
			Array.Sort(files, StringComparer.OrdinalIgnoreCase);
			return files;
		}

		/// <summary>
		/// Löscht den Beleg samt .idt/.ids/.idv und Thumbnail.
		/// </summary>
		public static void DeleteFile(string filename)
		{
			FileUtilities.deleteBearbeitenFile(filename);
			File.Delete(filename);
		}

		/// <summary>
		/// Verschiebt den Beleg (samt .idt) in das Zielverzeichnis; sein Thumbnail in der Quelle wird
		/// gelöscht, sonst erbte es ein späterer Beleg gleichen Namens.
		/// </summary>
		public static void MoveFile(string filename, string zielDir)
		{
			FileUtilities.MoveFile(filename, zielDir);
			string thumb = FileUtilities.getDir(filename) + "\\thumb\\" + FileUtilities.getFilenameOhnePfad(filename);
			if (File.Exists(thumb))
				File.Delete(thumb);
		}

		public static string ByteToReadableFormat(long byteValue, string format)
		{
			IMyIxvoroTools tools = (IMyIxvoroTools)MyServiceProvider.getInstance().GetService(typeof(IMyIxvoroTools));
			return tools.ByteToReadableFormat(byteValue, format);
		}
	}
}

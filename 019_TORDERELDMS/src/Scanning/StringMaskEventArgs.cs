/*
 * Event payload wrapping one string, fixed at construction and returned unchanged by getString,
 * with null kept as given.
 */
using System;

namespace TORDEREL.DMS.Scanning
{
	/// <summary>
	/// Zusammenfassung für StringMaskEventArgs.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class StringMaskEventArgs:EventArgs
	{
		// Datenhaltung 
		private string strValue;		// Datenhalter

		public StringMaskEventArgs(string val)
		{
			strValue = val;
		}


		public string getString()
		{
			return strValue;
		}
	}
}

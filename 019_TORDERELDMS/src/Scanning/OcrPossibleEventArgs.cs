/*
 * Event payload with three read-write values: an id, a name and a flag. Handlers get them through
 * setters after the parameterless constructor, and nothing beyond the null and false defaults is
 * filled in.
 */
using System;

namespace TORDEREL.DMS.Scanning
{

	/// <summary> 
	/// Zusammenfassung für OcrPossibleEventArgs.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class OcrPossibleEventArgs:EventArgs
	{
		private string strInfoId;	// eindeutige NE-Nummer
		private string strInfoBezeichner; // Bezeichner des Verschlagwortungswertes
		private bool blnInfoEnter; // Wert im Suche einfügen

		public string InfoId
		{
			get{return strInfoId;}
			set{strInfoId = value;}
		}

		public string InfoName
		{
			get{return strInfoBezeichner;}
			set{strInfoBezeichner = value;}
		}

		public bool InfoEnter
		{
			get{return blnInfoEnter;}
			set{blnInfoEnter = value;}
		}

		public OcrPossibleEventArgs()
		{
		}
	}
}

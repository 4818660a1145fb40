/*
 * Event payload holding one VerschlagwortungFach reference, set only by the constructor and
 * returned unchanged by getVerschlagwortungFach, since there is no setter.
 */
using System;

namespace TORDEREL.DMS.Scanning
{
	/// <summary> 
	/// Zusammenfassung für LeaveScanningMaskEventArgs.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class LeaveScanningMaskEventArgs:EventArgs
	{
		// Datenhaltung 
		private VerschlagwortungFach m_objVerschlagFach;


		public LeaveScanningMaskEventArgs(VerschlagwortungFach objVerschlagFach)
		{
			m_objVerschlagFach = objVerschlagFach;
		}


		public VerschlagwortungFach getVerschlagwortungFach()
		{
			return m_objVerschlagFach;
		}

	}
}

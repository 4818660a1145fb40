/*
 * Event payload with one integer flag, zero after the parameterless constructor or the passed
 * value otherwise, writable afterwards.
 */
using System;

namespace TORDEREL.DMS.Scanning
{
	/// <summary>
	/// Zusammenfassung für LeaveIndexMaskEventArgs.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class LeaveIndexMaskEventArgs : EventArgs
	{
		
		private int m_flag;

		public int Flag {
			get {
				return m_flag;
			}
			set {
				m_flag = value;
			}
		}
		
		public LeaveIndexMaskEventArgs()
		{
		}
		
		public LeaveIndexMaskEventArgs(int flag)
		{
			Flag = flag;
		}
	}
}

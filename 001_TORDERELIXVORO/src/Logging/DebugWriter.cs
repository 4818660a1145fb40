/*
 * Log writer for one domain that builds a message from the given text plus an optional exception,
 * and resolves the calling method through GetCallerInfo from its base class.
 */
using System;
using System.Reflection;

namespace TORDEREL.IXVORO.Logging
{
	internal class DebugWriter : GenericWriter
	{
		// public functions
		public DebugWriter ( string sDomain ) : base ( sDomain )
		{
			try
			{
				// get caller assembly
				MethodBase assemb = GetCallerInfo();

				// if caller assembly found
				if ( assemb != null )
				{
					string callerId = assemb.DeclaringType.Namespace + "." + assemb.DeclaringType.Name + "." + assemb.Name;
				}
			}
			catch ( Exception /* exc */ )
			{
				// do nothing special, just ignore x-)
			}
		}

		public override void LogThis ( int iLevel, string sMsg, Exception ex)
		{
			string s_Msg = sMsg;

			// The separator is added only when there is text. "Upload failed" with exception
			// message "Timeout" becomes "Upload failed - Exception: Timeout", and empty text gives
			// just "Exception: Timeout".
			if ( ex != null )
			{
				if( s_Msg.Length > 0)
				{
					s_Msg += " - ";
				}

				s_Msg += "Exception: " + ex.Message;
			}

			// get caller assembly
			MethodBase assemb = GetCallerInfo();

			if ( assemb != null )
			{
				string callerId = m_sDomain + " " +  assemb.DeclaringType.Name + "." + assemb.Name;

			}
			
		}
	}
}

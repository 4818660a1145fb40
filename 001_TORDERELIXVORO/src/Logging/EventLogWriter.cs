/*
 * Writes log messages as Windows event log entries, using the domain name passed to the base
 * writer as the event source.
 */
using System;
using System.Diagnostics;
using TORDEREL.IXVORO.Contracts;

namespace TORDEREL.IXVORO.Logging
{
	/// <summary>
	/// Logger-Implementierung: Event-Log (NT-Only!)
	/// </summary>
	internal class EventLogWriter : GenericWriter
	{
		private EventLog m_Logger;
				
		public EventLogWriter(string sDomain) : base(sDomain)
		{
			try
			{
				// Failures here are swallowed, so the writer still exists when the source cannot
				// be set.
				m_Logger = new EventLog();
				m_Logger.Source = sDomain;
			}
			catch(Exception) { }
		}
		/// <summary>
		/// Entries read "{caller} message - Exception: text", and the separator appears only when
		/// both a message and an exception are present. Write errors are swallowed, so logging
		/// never throws to the caller.
		/// </summary>
		public override void LogThis(int iLevel, string sMsg, Exception ex)
		{
			try
			{
				string content = sMsg;
				if (ex != null)
				{
					if (content.Length > 0)
						content += " - ";
					content += "Exception: " + ex.Message;
				}
				m_Logger.WriteEntry("{" + GetFormattedCallerInfo() + "} " + content, ConvertLogLevel(iLevel));
			}
			catch(Exception) { }
		}
		/// <summary>
		/// Only Error (10) and Warning (20) get their own entry types; every other level becomes
		/// Information.
		/// </summary>
		private EventLogEntryType ConvertLogLevel(int i)
		{
			switch (i)
			{
				case (int)LevTypes.Error:
					return EventLogEntryType.Error;
				case (int)LevTypes.Warning:
					return EventLogEntryType.Warning;
				default:
					return EventLogEntryType.Information;
			}
		}
	}
}

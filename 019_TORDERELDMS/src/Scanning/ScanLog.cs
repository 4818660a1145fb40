/*
 * Static trace log for the scanning module. LogFile decides from the logging level whether tracing
 * runs and, if so, attaches one listener writing Scanning.log in the component's log directory.
 * AddIndent, DeleteIndent, WriteLog and Close act only when that decision was yes, so calling them
 * before LogFile, or at low levels, does nothing. All state lives in two static flags shared by
 * every caller in the process.
 */
using System;
using System.Diagnostics;
using System.IO;
using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;

namespace TORDEREL.DMS.Scanning
{
	/// <summary> 
	/// Summary Beschreibung für ScanLog.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ScanLog {
		
		/// <summary>
		/// Set once the listener exists, so later LogFile calls neither add a second listener nor
		/// truncate the file again.
		/// </summary>
		private static bool g_blnListenerAngelegt = false;
		private static bool g_blnTraceDurchfuehren = false;
		private static TextWriterTraceListener g_trListener = null;

		/// <summary>
		/// Anlegen des Log-Files-Dateien Scanning.log
		/// </summary>
		public static void LogFile() {
			try {				
				if (! g_blnListenerAngelegt) {
					ILogging logging = (ILogging)MyServiceProvider.getInstance().GetService(typeof(ILogging));

					// Levels above 10 enable tracing, e.g. 11 traces and 10 does not; this code
					// only ever sets the flag to true.
					if (logging.Level > 10)
						g_blnTraceDurchfuehren = true;

					if (g_blnTraceDurchfuehren) {
						IMyComponent component = (IMyComponent)MyServiceProvider.getInstance().GetService(typeof(IMyComponent));
						// FileMode.Create truncates any earlier Scanning.log, so each first call
						// starts an empty file.
						FileStream fsTrace = new FileStream(component.getLogDir() + @"\Scanning.log", FileMode.Create);
						TextWriterTraceListener tr1 = new TextWriterTraceListener(fsTrace);
						Trace.Listeners.Add(tr1);
						g_trListener = tr1;
						Trace.AutoFlush = true; 
						g_blnListenerAngelegt = true;
					}
				}

				if (g_blnTraceDurchfuehren) {
					Trace.WriteLine(DateTime.Now.ToString() + "\t\t" + "Beginn Scanning");
				}
			}
			catch(Exception e) {
				System.Console.WriteLine(e.Message);
			}
		}

		public static void AddIndent() {
			if (g_blnTraceDurchfuehren)
				Trace.Indent();
		}

		public static void DeleteIndent() {
			if (g_blnTraceDurchfuehren)
				Trace.Unindent();
		}

		public static void WriteLog(string messageText) {
			if (g_blnTraceDurchfuehren)
				Trace.WriteLine(DateTime.Now.ToString() + "\t\t" + messageText);
		}

		public static void Close() {
			if (g_blnTraceDurchfuehren) {
				Trace.Flush();
				Trace.Close();

				IMyComponent component = (IMyComponent)MyServiceProvider.getInstance().GetService(typeof(IMyComponent));

				FileStream fsTrace = new FileStream(component.getLogDir() + @"Scanning.log", System.IO.FileMode.Append);
				fsTrace.Close();

				if (g_trListener != null) {
					g_trListener.Close();
					Trace.Listeners.Remove(g_trListener);
				}
			}
		}

   }
}

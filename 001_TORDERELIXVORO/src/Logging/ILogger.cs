/*
 * Defines the logging contract, with overloads that take a level as an int or as LevTypes, a
 * message and an exception, plus enums for message levels and writer kinds.
 */
using System;

namespace TORDEREL.IXVORO.Logging
{
	public interface ILogger
	{
		int Level { get; }
		bool Enabled { get; }

		void Log();
		void Log(string sMsg);
		void Log(int iLevel);
		void Log(int iLevel, string sMsg);
		void Log(LevTypes Level, string sMsg);

		void Log(Exception ex);
		void Log(string sMsg, Exception ex);
		void Log(int iLevel, string sMsg, Exception ex);
		void Log(LevTypes Level, string sMsg, Exception ex);

		int DefaultTraceLevel { get; set; }
	}

	/// <summary>
	/// Enumerationstyp für Meldungen
	/// </summary>
	public enum LevTypes : int
	{
		Off           = 0,
		Error         = 10,   // non fatal
		Warning       = 20,
		Information   = 30,
        Debug         = 40,
		/// <summary>
		/// Built-in levels are spaced by ten; values from 1000 up are left for user-defined types.
		/// </summary>
		UserBase      = 1000, // 1000 and above free for user types
		Max           = Int32.MaxValue
	}


	public enum Writers
	{
	 DebugTrace,
	 File,
	 EventLog
	}
}

/*
 * Defines the logging contract, with overloads that take a level as an int or as LevTypes, a
 * message and an exception. The enums for message levels and writer kinds are Contracts' LevTypes
 * and Writers.
 */
using System;
using TORDEREL.IXVORO.Contracts;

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
}

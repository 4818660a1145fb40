/*
 * Holds a single logger for the default domain, fetched once from LogManager.GetLogger in the
 * static constructor and returned by every getLogger call.
 */
using TORDEREL.IXVORO.Logging;

namespace TORDEREL.IXVORO
{
	/// <summary>
	/// Zusammenfassung für LogFile.
	/// </summary>
	public sealed class LogFile
	{
		private LogFile()	{}

		public static ILogger getLogger()
		{
			return logger;
		}

		public static LogFile instance
		{
			get
			{
				return theInstance;
			}
		}

		static private readonly LogFile theInstance = new LogFile();
		static private readonly ILogger logger;
		static LogFile()
		{
			logger = LogManager.GetLogger();
		}
	}
}

/*
 * Holds the single logger of the ILogging service, fetched once in the static constructor (loading
 * the logging DLL from this assembly's folder if the host has not loaded it yet) and returned by
 * every getLogger call.
 */
using System.IO;
using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;

namespace TORDEREL.IXVORO
{
	/// <summary>
	/// Zusammenfassung für LogFile.
	/// </summary>
	public sealed class LogFile
	{
		private LogFile()	{}

		public static ILogging getLogger()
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
		static private readonly ILogging logger;
		static LogFile()
		{
			logger = (ILogging) MyServiceProvider.getInstance().GetService(typeof (ILogging));
			if (logger == null)
			{
				MyServiceProvider.getInstance().LoadDll(Path.GetDirectoryName(typeof (LogFile).Assembly.Location), Constanten.DLLNAME_LOGGING);
				logger = (ILogging) MyServiceProvider.getInstance().GetService(typeof (ILogging));
			}
		}
	}
}

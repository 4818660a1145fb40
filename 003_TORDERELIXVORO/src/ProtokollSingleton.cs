/*
 * Lazily resolves the protocol service and returns that one shared instance.
 */
using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;



namespace TORDEREL.IXVORO
{
	/// <summary>
	/// Zusammenfassung für ProtokollSingleton.
	/// </summary>
	public class ProtokollSingleton
	{
		private ProtokollSingleton()
		{
		}

		private static IMyProtokoll protokoll = null;
		static object _lockObject = new object();

		public static IMyProtokoll getInstance()
		{
			// The second test inside the lock keeps two threads from both resolving it; a null
			// result is retried on the next call.
			if ( protokoll == null ) { // test for existence of object without locking

				lock( _lockObject )
				{
					if ( protokoll == null ) {
						protokoll = (IMyProtokoll) MyServiceProvider.getInstance().GetService(typeof (IMyProtokoll));
					}
				}
			}

			return protokoll;
		}
	}
}

/*
 * Lazily resolves the IMyIxvoroTools service and returns that one shared instance
 * (the pattern of ComponentSingleton and ProtokollSingleton).
 */
using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;

namespace TORDEREL.IXVORO
{
	/// <summary>
	/// Zusammenfassung für IxvoroToolSingleton.
	/// </summary>
	public class IxvoroToolSingleton
	{
		private IxvoroToolSingleton()
		{
		}

		private static IMyIxvoroTools tools = null;
		static object _lockObject = new object();

		public static IMyIxvoroTools getInstance()
		{
			if ( tools == null ) {
				lock( _lockObject )
				{
					if ( tools == null ) {
						tools = (IMyIxvoroTools) MyServiceProvider.getInstance().GetService(typeof (IMyIxvoroTools));
					}
				}
			}

			return tools;
		}
	}
}

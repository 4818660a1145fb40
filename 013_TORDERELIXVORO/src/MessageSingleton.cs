/*
 * Lazily resolves the IMyMessageBox service and returns that one shared instance
 * (the pattern of ComponentSingleton and ProtokollSingleton).
 */
using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;

namespace TORDEREL.IXVORO
{
	/// <summary>
	/// Zusammenfassung für MessageSingleton.
	/// </summary>
	public class MessageSingleton
	{
		private MessageSingleton()
		{
		}

		private static IMyMessageBox message = null;
		static object _lockObject = new object();

		public static IMyMessageBox getInstance()
		{
			if ( message == null ) {
				lock( _lockObject )
				{
					if ( message == null ) {
						message = (IMyMessageBox) MyServiceProvider.getInstance().GetService(typeof (IMyMessageBox));
					}
				}
			}

			return message;
		}
	}
}

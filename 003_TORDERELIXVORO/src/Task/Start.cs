/*
 * Entry point the scheduler starts with one switch, compared without regard to case: "/t" runs the
 * upload job and "/s" the document-type check. Without a logging service, or without arguments,
 * only a warning box appears. Any other switch or argument count does nothing. The job's return
 * code is discarded.
 */
using System;
using System.Windows.Forms;
using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;

namespace TORDEREL.IXVORO.Task
{
	/// <summary>
	/// Zusammenfassung für Start.
	/// </summary>
	internal class Start
	{
		/// <summary>
		/// Der Haupteinstiegspunkt für die Anwendung.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			// The services resolved below come from these assemblies, so they must be loaded
			// first.
			MyServiceProvider.getInstance().LoadDll( Application.StartupPath, "TORDEREL.IXVORO.Http.dll");
			MyServiceProvider.getInstance().LoadDll( Application.StartupPath, "TORDEREL.IXVORO.Common.dll");
			MyServiceProvider.getInstance().LoadDll( Application.StartupPath, "TORDEREL.IXVORO.Logging.dll");


			IMyComponent component = (IMyComponent) MyServiceProvider.getInstance().GetService(typeof (IMyComponent));
			ILogging logging = (ILogging) MyServiceProvider.getInstance().GetService( typeof( ILogging ) );
			if ( logging == null )
			{
				MessageBox.Show(  "Das Logging-Modul kann nicht geladen werden.\n", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
			else
			{
				logging.Log (LevTypes.Debug, "TORDEREL.IXVORO.Task.exe main()");
				// The warning is not followed by a return; the count test below simply fails and
				// Main ends.
				if (args.Length == 0) {
					MessageBox.Show(  "Das Programm kann direkt nicht aufgerufen werden!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning );
				}

				if (args.Length == 1) {
					if( string.Compare(args[0] , "/t", true) == 0 ){
						logging.Log (LevTypes.Debug, "Task Senden gestartet! main() ProgPfad:"+component.getProgDir());
						FileLister myUploadTask = new FileLister();
						myUploadTask.doSchedularTask();
					}
					if( string.Compare(args[0] , "/s", true) == 0 ){
						logging.Log (LevTypes.Debug, "Task Belegtyp abgleichen gestartet! main() ProgPfad:"+component.getProgDir());
						FileLister myUploadTask = new FileLister();
						myUploadTask.doSchedularBelegtypenTask();
					}
					
				}
				
			}
		}
	}
}

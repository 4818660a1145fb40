/*
 * Starts the scan tool in one of three modes, chosen only by the number of command-line arguments:
 * none, exactly five, or any other count. The service modules are loaded first, and the registry,
 * scanning, logging and component services are then taken from the shared MyServiceProvider
 * instance. Three registry values (Berater, Mandant and Belegtyp) link the modes. The non-web mode
 * reads them, may replace them with values taken from the first folder holding scans, and writes
 * them back so the next start begins there. Every exception ends in an error box and exit code -1.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using TORDEREL.IXVORO;
using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;


namespace TORDEREL.DMS.Scanning
{
	/// <summary>
	/// Hier wird der Scann-Dialog gestartet.
	/// </summary>
	public class ScanDesktopApp
	{
		/// <summary> 
		/// Name des Registry-Key für die Berater-Nummer 
		/// </summary>
		private const string REGKEY_BERATER = "ScanDialogBerater";
		/// <summary> 
		/// Name des Registry-Key für die Mandanten-Nummer 
		/// </summary>
		private const string REGKEY_MANDANT = "ScanDialogMandant";
		/// <summary> 
		/// Name des Registry-Key für den Mandanten-Name 
		/// </summary>
		private const string REGKEY_NAME    = "ScanDialogMandantname";
		/// <summary> 
		/// Name des Registry-Key für den Belegtyp-Name 
		/// </summary>
		private const string REGKEY_BELEGTYP= "ScanDialogBelegtyp";
		/// <summary> 
		/// Name des Registry-Key für die Auftrags-ID
		/// </summary>
		private const string REGKEY_AUFTRAGID= "ScanDialogAuftragID";

        /// <summary>
		/// Hier geht es los
		/// </summary> 
		[STAThread]
		private static int Main(string[] args) // keine Parameter=>Scan-Dialog -- 5 Parameter=>WebScan
		{
            // The catch below covers everything from module loading to the scan itself, so no
            // failure leaves Main without a message box.
            try
            {
                // Initialisieren des ServiceProviders
                MyServiceProvider.getInstance().LoadDll(Application.StartupPath + "\\", "TORDEREL.IXVORO.Logging.dll");// Standard Dlls
                // All LoadDll calls come before the first GetService call, so the service lookups
                // below run only after every module has been loaded.
                MyServiceProvider.getInstance().LoadDll(Application.StartupPath + "\\", "TORDEREL.IXVORO.Common.dll");
                MyServiceProvider.getInstance().LoadDll(Application.StartupPath + "\\", "TORDEREL.DMS.Scanning.dll");
                MyServiceProvider.getInstance().LoadDll(Application.StartupPath + "\\", "TORDEREL.IXVORO.Http.dll");

                // Objekt-Zugriff
                IMyRegistry sreg = (IMyRegistry)MyServiceProvider.getInstance().GetService(typeof(IMyRegistry));
                // iBTS is checked for null before each use below, but sreg, log and comp are used
                // without a check.
                IBelegtransferScanning iBTS = (IBelegtransferScanning)MyServiceProvider.getInstance().GetService(typeof(IBelegtransferScanning));

                // These start as null. auftragsID is only ever set from the registry, so in the
                // five-argument mode it stays null when it is logged and passed on.
                string auftragsID = null;
                string scanEinstellungen = null;
                string berater = null;
                string mandant = null;
                string client = null;
                string belegtyp = null;


                // Falls es Startparameter gibt, wird davon ausgegangen, dass der ScanDialog als Internetanwendung gestartet wird.
                if (args.Length == 0)
                {
                    // With no arguments, only the plain scan window opens, with exit code 0. The
                    // logging and component services are never fetched in this case.
                    TORDERELScan scanDialog = new TORDERELScan();
                    scanDialog.ShowDialog();
                    scanDialog.Dispose();
                    return 0;
                }


                // Logging        
                ILogging log = (ILogging)MyServiceProvider.getInstance().GetService(typeof(ILogging));

                IMyComponent comp = (IMyComponent)MyServiceProvider.getInstance().GetService(typeof(IMyComponent));

                // This branch takes every argument count other than 0 and 5, for example 1 or 3.
                if (args.Length != 5) // kein WebScan, sondern manueller ScanDialog
                {
                    if (iBTS != null)
                    {
                        // Startinformationen aus der Registry auslesen: Berater, Mandant, AuftragID und Belegtyp
                        berater = sreg.ReadUserSubKey(REGKEY_BERATER);
                        mandant = sreg.ReadUserSubKey(REGKEY_MANDANT);
                        auftragsID = sreg.ReadUserSubKey(REGKEY_AUFTRAGID);
                        belegtyp = sreg.ReadUserSubKey(REGKEY_BELEGTYP);
                        client = sreg.ReadUserSubKey(REGKEY_NAME);

                        // pruefen, ob ein einfacher Ordner vorhanden ist.
                        // Bei ScanDesktop nur Auftraege zulassen, fuer die auch ein einfacher Scanordner existiert.
                        // Wenn nicht, dann den ersten besten Auftrag mit Ordner anbieten
                        string path = comp.getScanDir("1", berater, mandant, client, belegtyp);
                        // If the folder built from the saved choices is missing, the saved choices
                        // are replaced by those encoded in the first folder that contains *.tif
                        // files.
                        if(!Directory.Exists(path))
                        {
                            System.Collections.ArrayList orders = comp.GetDirectoriesWithFiles(comp.getScanBasisDir(), "*.tif");
                            if(orders.Count > 0)
                            {
                                string order = (string)orders[0];
                                // If the path has no backslash past its first character, the saved
                                // values are kept but are still written back below.
                                int pos = order.LastIndexOf("\\");
                                if(pos > 0)
                                {
                                    belegtyp = order.Substring(pos + 1);
                                    int pos2 = order.Substring(0, pos).LastIndexOf("\\")+1;
                                    // This takes the parent folder's name. For example, with order
                                    // "X\100-2000-Name\Rechnung", belegtyp is "Rechnung", pos2
                                    // points just past the first backslash, and the length works
                                    // out to pos - pos2, so mbn is "100-2000-Name".
                                    string mbn = order.Substring(pos2, order.Length - (pos2+1) - belegtyp.Length);
                                    // For "100-2000-Name" this gives berater "100", mandant "2000"
                                    // and client "Name". A name without '-' gives an empty mandant
                                    // and client.
                                    string[] values = mbn.Split('-');
                                    berater = values[0];
                                    mandant = values.Length > 1 ? values[1] : "";
                                    if(values.Length > 2)
                                        client = values[2];
                                    else
                                        client = "";
                                }
                                // The chosen values are saved so the next start finds this folder
                                // directly. auftragsID is written back unchanged, as it was read.
                                sreg.WriteUserSubkey(REGKEY_BERATER, berater);
                                sreg.WriteUserSubkey(REGKEY_MANDANT, mandant);
                                sreg.WriteUserSubkey(REGKEY_NAME, client);
                                sreg.WriteUserSubkey(REGKEY_BELEGTYP, belegtyp);
                                sreg.WriteUserSubkey(REGKEY_AUFTRAGID, auftragsID);
                            }
                        }
                        iBTS.ScanDialog(null, true, true, false, auftragsID, berater, mandant, client, belegtyp);

                    }
                    // Scan-Dialog anzeigen
                    TORDERELScan manualScanDialog = new TORDERELScan();
                    manualScanDialog.ShowDialog();
                    manualScanDialog.Dispose();

                    // Even after both dialogs close normally, this mode exits with -1, the same
                    // code the catch returns.
                    return -1;
                }


                // The web caller must pass the arguments in this fixed order: scan options,
                // Berater, Mandant, Belegtyp, then the link.
                scanEinstellungen	= args[0];  //auftragsScanOptionen
                berater			    = args[1];  //berater
                mandant				= args[2];	//mandant
                belegtyp			= args[3];  //belegtyp
                string link			= args[4];  //url


                log.Log(LevTypes.debug, "auftragsID: " + auftragsID +  ", scanEinstellungen: " + scanEinstellungen + ", berater: " + berater);			
                log.Log( LevTypes.debug, "mandant: " + mandant + ", belegtyp: " + belegtyp + ", Link: " + link);

                // The scan options are stored under the "Scan" key before DesktopScan runs.
                sreg.WriteUserSubkey("Scan",scanEinstellungen);
				
                int isMacOs =  7;
                // The UI culture of this thread is built from the culture identifier held in
                // isMacOs and set before the scan starts.
                System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(isMacOs);
                System.Threading.Thread.CurrentThread.CurrentUICulture = ci; 

                if (iBTS != null)
                {
                    iBTS.DesktopScan(auftragsID, berater, mandant, belegtyp, link);
                }

                return 0;
            }       
            catch(Exception ex)
            {
                // The exception message is shown with a fixed title, and Main then returns -1.
                MessageSingleton.getInstance().ShowErrorBox(ex.Message, "TORDEREL Scan-Modul V.3.2");
                return -1;
            }
		}
	}
}

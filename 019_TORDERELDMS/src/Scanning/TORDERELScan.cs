/*
 * The scan dialog as Scan.exe opens it without a stack: ScanForm under the name the program uses,
 * starting from the adviser, client and receipt type last chosen (registry ScanDialog*).
 */
using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;

namespace TORDEREL.DMS.Scanning
{
	public class TORDERELScan : ScanForm
	{
		public TORDERELScan()
		{
			IMyRegistry registry = (IMyRegistry)MyServiceProvider.getInstance().GetService(typeof(IMyRegistry));
			VerschlagwortungFach document = new VerschlagwortungFach();
			document.Berater = registry.ReadUserSubKey("ScanDialogBerater");
			document.Mandant = registry.ReadUserSubKey("ScanDialogMandant");
			document.MandantName = registry.ReadUserSubKey("ScanDialogMandantname");
			document.Belegtyp = registry.ReadUserSubKey("ScanDialogBelegtyp");
			objDocument = document;
		}
	}
}

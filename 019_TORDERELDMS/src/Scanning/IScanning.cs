/*
 * The scan interface of the class Scanning, through which StartScanning drives the scan dialog
 * and the direct (desktop) scan.
 */
using System.Windows.Forms;

namespace TORDEREL.DMS.Scanning
{
	public interface IScanning
	{
		bool ScanDialog(Form parent, bool bmitScanDokumentenkorb, bool bScanEinstellung,
			bool bmitCheckDokumentenkorbAuswahl, VerschlagwortungFach objDocument);

		void DesktopScan(VerschlagwortungFach objDocument, string strDesktopLink);
	}
}

/*
 * Declares the bridge between the sending module and the scanning component: language switching,
 * the document tray, desktop and dialog scans, sending, and file import. Each scan or import call
 * carries the AuftragsId, berater, mandant and belegtyp it works for. The calls that take a Form
 * use it as the parent of their dialogs, and BelegImport hands back a string.
 */
using System.Windows.Forms;

namespace TORDEREL.IXVORO.Contracts
{
    /// <summary>
    /// Schnittstelle IBelegtransferScanning.
    /// <para>Zur Verfügung gestellte Funktionen für die Schnittstelle Scannen-Sendemodul</para>
    /// </summary>
    public interface IBelegtransferScanning
    {
        void ChangeLanguage(string code);
        void ShowDocumentTray(string AuftragsId, string berater, string mandant, string belegtyp);
        void DesktopScan(string AuftragsId, string berater, string mandant, string belegtyp, string DesktopLink);
        bool ScanDialog(Form parent, bool bmitScanDokumentenkorb, bool bScanEinstellung, bool bmitCheckDokumentenkorbAuswahl, 
                                            string AuftragsId,
                                            string berater, string mandant, string mandantname,
                                            string belegtyp);
        bool DatenSenden(Form parent);
        string BelegImport(Form parent, string berater, string mandant, string belegtyp, string ScanPath, string lastSelctedDir);
    }
}

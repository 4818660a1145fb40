/*
 * Service entry point for the scanning module. Each call creates the dialog or Scanning object it
 * needs and waits for it to finish. The scan, tray and desktop-scan calls first build a
 * VerschlagwortungFach from the passed advisor, client, order and document type. That object
 * always carries the currency "EUR", the current time as document date and Posteingang set to
 * true. Import and sending open their forms modally over the given parent.
 */
using System;
using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;
using TORDEREL.DMS;

namespace TORDEREL.DMS.Scanning
{
    [ServiceAttribute(LazyCreation = true, Promote = true)]
    class StartScanning : IBelegtransferScanning
    {
        private ILogging log = null;

        internal StartScanning(IServiceProvider provider)
        {
            // Resolved once, when the service is constructed from the provider.
            this.log = (ILogging)provider.GetService(typeof(ILogging));
        }
        string IBelegtransferScanning.BelegImport(Form parent, string berater, string mandant, string belegtyp, string ScanPath, string lastSelectedDir)
        {
            using BelegImport bd = new BelegImport();
            bd.Init(berater, mandant, belegtyp, ScanPath, lastSelectedDir);            
            bd.ShowDialog(parent);
            // Returned whether the dialog was confirmed or cancelled, so the caller can remember
            // the last directory used.
            return bd.txtQuellVerzeichnis.Text;

        }

        bool IBelegtransferScanning.DatenSenden(Form parent)
        {
            using ScanDirectoryViewForm scanSendeForm = new ScanDirectoryViewForm();
            scanSendeForm.initDialog(true);
            scanSendeForm.ShowDialog(parent);

            // Read after the modal dialog has closed. The value is the form's bAbbrechen flag.
            return scanSendeForm.bAbbrechen;
        }

        void IBelegtransferScanning.ShowDocumentTray(string AuftragsId, string berater, string mandant, string belegtyp)
        {
            VerschlagwortungFach verFach = new VerschlagwortungFach();
            verFach.Berater = berater;
            verFach.Mandant = mandant;
            verFach.Belegtyp = belegtyp;
            verFach.AuftragsID = AuftragsId;
            verFach.BelegWaehrung = "EUR";
            verFach.Belegdatum = DateTime.Now;
            verFach.Posteingang = true;
            
            Scanning scanning = new Scanning();
            scanning.ShowDocumentTray(verFach);
        }

        void IBelegtransferScanning.DesktopScan(string AuftragsId, string berater, string mandant, string belegtyp, string DesktopLink)
        {
            VerschlagwortungFach verFach = new VerschlagwortungFach();
            verFach.Berater = berater;
            verFach.Mandant = mandant;
            verFach.AuftragsID = AuftragsId;
            verFach.Belegtyp = belegtyp;
            verFach.BelegWaehrung = "EUR";
            verFach.Belegdatum = DateTime.Now;
            verFach.Posteingang = true;

            IScanning scanning = new Scanning();
            scanning.DesktopScan(verFach, DesktopLink);
        }

        bool IBelegtransferScanning.ScanDialog(Form parent,
            bool bmitScanDokumentenkorb, bool bScanEinstellung, bool bmitCheckDokumentenkorbAuswahl,
            string AuftragsId, string berater, string mandant, string mandantname, string belegtyp)
        {
            VerschlagwortungFach verFach = new VerschlagwortungFach();
            verFach.Berater = berater;
            verFach.Mandant = mandant;
            // Only ScanDialog sets MandantName. ShowDocumentTray and DesktopScan leave it unset.
            verFach.MandantName = mandantname;
            verFach.AuftragsID = AuftragsId;
            verFach.Belegtyp = belegtyp;
            verFach.BelegWaehrung = "EUR";
            verFach.Belegdatum = DateTime.Now;
            verFach.Posteingang = true;

            IScanning scanning = new Scanning();
            return scanning.ScanDialog(parent, bmitScanDokumentenkorb, bScanEinstellung, bmitCheckDokumentenkorbAuswahl, verFach);
        }

        void IBelegtransferScanning.ChangeLanguage(string code)
        {
            // Changes only the calling thread's UI culture, so forms created on that thread
            // afterwards load their English resources.
            CultureInfo ci = new CultureInfo("en");
            System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
        }
    }
}

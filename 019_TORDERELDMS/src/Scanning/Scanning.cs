/*
 * Scans receipts into the folder that the component service derives from a document's order,
 * advisor, client and document type, and can then open the tray of documents waiting in that
 * folder. ScanDialog chooses between a visible settings dialog, which may first ask what to do
 * with files already waiting, and a direct scan that drives a hidden ScanForm. DesktopScan always
 * scans directly and checks a stored setting before opening the tray. The direct scan pumps
 * Windows messages until the form's finish event stores a nonzero flag, so it must run on the UI
 * thread.
 */
using System;
using TORDEREL.IXVORO;
using System.IO;
using System.Windows.Forms;
using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;

namespace TORDEREL.DMS.Scanning
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.Guid("06637D2E-ED40-4e2f-B92A-1F012217B1FC")]
	public class Scanning : IScanning
	{
        /// <summary>
        /// Resolved once, when the instance is created; it supplies both the scan folder and the
        /// data folder that holds the settings file.
        /// </summary>
        IMyComponent myComponent = (IMyComponent)MyServiceProvider.getInstance().GetService(typeof(IMyComponent));
		/// <summary>
		/// Holds the hidden ScanForm only while ScanDirect runs; it is set to null again once the
		/// scan has ended.
		/// </summary>
		private ScanForm objScaneinstellung;
		/// <summary>
		/// Zero means the direct scan is still running. OnLeaveScanningHandler sets it from the
		/// finish event, and ScanDirect loops until it is nonzero.
		/// </summary>
		private int iDocumentKorbEnde;
		/// <summary>
		/// Set only by DesktopScan and never cleared, so every tray this instance opens afterwards
		/// shows "Beenden" on its cancel button.
		/// </summary>
		private bool isFinished = false;

		public Scanning()
		{
			// Scanservice muss im Hintergrund laufen
            ScanLog.LogFile();
            // Each method adds one log indent level and removes it in its finally block, so nested
            // calls log as a tree even when they throw or return early.
            ScanLog.AddIndent();
            ScanLog.WriteLog("--> Scanning::Scanning()");

            // Processes pending window messages before the short wait below.
            Application.DoEvents();
            // 6.4.0.8, Timeoutkonflikte mit Scanservice auf langsamen Rechnern auffangen, hier kurz warten
            System.Threading.Thread.Sleep(50);

            // groesserer Overhead, aber diese Methode stellst ich sicher, dass aus dem aktuellen Programmverzeichnis die Assemblies geladen werden
		    System.Reflection.Assembly myAssembly1 = System.Reflection.Assembly.GetAssembly(typeof (TORDEREL.DMS.Scanning.Resources.Resource));

            ScanLog.WriteLog("<-- Scanning::Scanning()");
            ScanLog.DeleteIndent();		
		}


		/// <summary>
		/// Returns false only when the settings path reports cancel or failure, or when an
		/// exception is caught. The direct path ignores ScanDirect's result, so it returns true
		/// even after an aborted scan.
		/// </summary>
		public bool ScanDialog(System.Windows.Forms.Form parent, bool bmitScanDokumentenkorb, bool bScanEinstellung,
                            bool bmitCheckDokumentenkorbAuswahl, VerschlagwortungFach objDocument)
		{
			bool bResult = true;

			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Scanning::ScanDialog");

                if (bScanEinstellung)
                {
                    // A false result here keeps the tray closed, for example when the
                    // pending-documents question was dismissed or the ScanForm did not end with
                    // OK.
                    bResult = ScannenMitEinstellungenUndAnschliessendDocumentenkorb(parent, bmitCheckDokumentenkorbAuswahl, objDocument);
                }
                else
                {
                    ScanDirect(objDocument, "");
                }

                if (bResult == true)
				{
					if (bmitScanDokumentenkorb == true)
					{
						// The tray's result collection is discarded here; only the dialog itself
						// matters to this caller.
						ShowDocumentTray(objDocument);
					}
				}
			}
			catch(System.Exception ex)
			{
				Form dummy = new Form();
				ScanLog.WriteLog("Exception: " + ex.Message);
				// The exception is logged and shown to the user, not rethrown, so callers see only
				// false.
				MessageSingleton.getInstance().ShowErrorBox(ex.Message);
				bResult = false;
			}
			finally
			{
				ScanLog.WriteLog("<-- Scanning::ScanDialog");
				ScanLog.DeleteIndent();
			}
			return bResult;
		}

		private void OnLeaveScanningHandler(object sender, LeaveIndexMaskEventArgs e)
		{
			// The form's flag becomes ScanDirect's loop condition; its value is later compared
			// with ScanForm.SCANNING_ABBORT.
			iDocumentKorbEnde = e.Flag;
		}


		void IScanning.DesktopScan(VerschlagwortungFach objDocument, string strDesktopLink)
        {
			// ScanDirect returns true only when the scan was aborted. In that case the tray is
			// skipped and isFinished stays unchanged. Its exception path returns false, so the
			// tray logic below still runs after an exception.
			if (ScanDirect(objDocument, strDesktopLink)) return;

            isFinished = true;

			// The tray opens when the settings file is missing or its link flag is set.
			if (ReadDocumentenkorbVerjnuepfungEinstellungen() == true) ShowDocumentTray(objDocument);

		}

		private bool ReadDocumentenkorbVerjnuepfungEinstellungen()
		{
            // The settings file path is the data folder joined directly with the constant, with no
            // separator added.
            if (File.Exists(myComponent.getDataDir() + Constanten.EINSTELLUNGSDATA))
			{
				EinstellungObject objEinstellung = new EinstellungObject();
                objEinstellung = (EinstellungObject)ObjectXMLSerializer.Load(objEinstellung, myComponent.getDataDir() + Constanten.EINSTELLUNGSDATA);
				return objEinstellung.bScanDokumentenkorbVerknuepfung;
			}
			// With no stored settings, the tray opens by default.
			return true;
		}

		private bool ScanDirect(VerschlagwortungFach objDocument, string strDesktopLink)
		{

		    try
		    {
		        ScanLog.AddIndent();
		        ScanLog.WriteLog("--> Scanning::ScanDirect");

		        DocumentColl collection = new DocumentColl();
						
		        iDocumentKorbEnde = 0;
		        objScaneinstellung = new ScanForm();
		        objScaneinstellung.Path = myComponent.getScanDir(objDocument.AuftragsID, objDocument.Berater,
		                                                         objDocument.Mandant, objDocument.MandantName,
		                                                         objDocument.Belegtyp);
		        objScaneinstellung.objDocument = objDocument;
		        objScaneinstellung.DesktopLink = strDesktopLink;
		        // The form's load and OK handlers are called directly, so the scan starts without
		        // the form being shown. The handler is subscribed before the OK call starts the
		        // scan, so the finish event is not missed.
		        objScaneinstellung.Scaneinstellung_Load(null, null);
		        objScaneinstellung.OnScanningFinished += new ScanForm.ScanFinishedEventHandler(this.OnLeaveScanningHandler);
		        objScaneinstellung.cmdOK_Click(null, null);
		        objScaneinstellung.Visible = false;

		        // This busy loop keeps the message pump running so the scan and its finish event
		        // can proceed on this thread. It only ends when the flag is nonzero.
		        do
		        {
		            Application.DoEvents();
		        } while (iDocumentKorbEnde == 0);

		        objScaneinstellung.Close();
		        objScaneinstellung.Dispose();
		        objScaneinstellung = null;
		        // Forces collection and finalizers right after disposing the form, so its
		        // resources are released before the caller continues.
		        GC.Collect();
		        GC.WaitForPendingFinalizers();

		        if (iDocumentKorbEnde == ScanForm.SCANNING_ABBORT) return true;
		        return false;

		    }
		    catch (System.Exception ex)
		    {
		        Form dummy = new Form();
		        ScanLog.WriteLog("Exception: " + ex.Message);
		        MessageSingleton.getInstance().ShowErrorBox(ex.Message);
		        return false;
		    }
		    finally
		    {
		        ScanLog.WriteLog("<-- Scanning::ScanDirect");
		        ScanLog.DeleteIndent();
		    }
		}

        private bool ScannenMitEinstellungenUndAnschliessendDocumentenkorb(System.Windows.Forms.Form parent, bool bCheckDokumentenkorb, VerschlagwortungFach objDocument)
        {
            bool bResult = true;
            DialogResult result = DialogResult.No;

            try
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scanning::Scan");

                result = DialogResult.No;

                string scanPath = myComponent.getScanDir(objDocument.AuftragsID, objDocument.Berater,
                                                        objDocument.Mandant, objDocument.MandantName,
                                                        objDocument.Belegtyp);

                // The question is asked only when the caller requests it and the scan folder
                // already contains at least one file. An empty or missing folder goes straight to
                // scanning.
                if (bCheckDokumentenkorb == true)
                {
                    if (System.IO.Directory.Exists(scanPath))
                    {
                        DirectoryInfo di = new DirectoryInfo(scanPath);
                        FileInfo[] fi = di.GetFiles("*.*");
                        if (fi != null && fi.Length > 0)
                        {
                            using ScanDokumentenkorbAbfrage frmDokumentenKorbAbfrage = new ScanDokumentenkorbAbfrage();
                            // For example, advisor 12, client 345 and type Rechnung give the title
                            // "Scannen für 12/345  'Rechnung'".
                            frmDokumentenKorbAbfrage.Text = "Scannen für " + objDocument.Berater + "/" + objDocument.Mandant +
                                                                "  '" + objDocument.Belegtyp + "'";
                            if (parent != null)
								frmDokumentenKorbAbfrage.ShowDialog(parent);
                            else
                                frmDokumentenKorbAbfrage.ShowDialog();

                            // Action 1 scans anyway. Action 2 skips scanning and returns true, so
                            // the caller may open the tray. Any other value, such as closing the
                            // dialog, returns false.
                            if (frmDokumentenKorbAbfrage.action == 1)
                            {
                                result = DialogResult.No;
                            }
                            else if (frmDokumentenKorbAbfrage.action == 2)
                            {
                                result = DialogResult.Yes;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }

                Cursor.Current = Cursors.WaitCursor;
                Application.DoEvents();

                if (result != DialogResult.Yes)
                {
					ScanForm scaneinstellung = new ScanForm();
					scaneinstellung.objDocument = objDocument;
                    scaneinstellung.Path = scanPath;
                    // Any result other than OK makes this method return false, which keeps
                    // ScanDialog from opening the tray.
                    if (scaneinstellung.ShowDialog(parent) != DialogResult.OK)
                    {
                        bResult = false;
                    }
					scaneinstellung.Close();
					scaneinstellung.Dispose();
					scaneinstellung = null;
					GC.Collect();
					GC.WaitForPendingFinalizers();
				}
                return bResult;
            }
            catch (System.Exception ex)
            {
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message);
                bResult = false;
            }
            finally
            {
                ScanLog.WriteLog("<-- Scanning::Scan");
                ScanLog.DeleteIndent();
            }
            // Reached only after an exception. The normal path returns inside the try block, and
            // its finally block still balances the log indent.
            return bResult;
        }

		public DocumentColl ShowDocumentTray(VerschlagwortungFach objDocument)
        {
            DocumentColl coll = null;
            try
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scanning::ShowDocumentTray");

                string scanPath = myComponent.getScanDir(objDocument.AuftragsID, objDocument.Berater,
                                                            objDocument.Mandant, objDocument.MandantName,
                                                            objDocument.Belegtyp);
				// The empty-folder warning only applies when the folder exists. A missing folder
				// still opens the tray.
				if (System.IO.Directory.Exists(scanPath))
				{
					DirectoryInfo di = new DirectoryInfo(scanPath);
					FileInfo[] fi = di.GetFiles("*.*");
					if (fi == null || fi.Length<= 0)
					{
						MessageSingleton.getInstance().ShowWarningBox("Für diese Auswahl sind keine Belege vorhanden!");
						return null;
					}
				}

                DocumentTray dtw = new DocumentTray(objDocument);
                if (isFinished) dtw.cmdAbbrechen.Text = "Beenden";
				dtw.DocumentTemplate = objDocument;
                // The collection is returned only when the tray closes with OK. Cancelling, an
                // empty folder or an exception all yield null.
                if (dtw.ShowDialog() == DialogResult.OK)
                {
                    coll = dtw.DocumentCollection;
                }
                dtw.Close();
                dtw.Dispose();
                return coll;
            }
            catch (System.Exception ex)
            {
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message);
                return null;
            }
            finally
            {
                ScanLog.WriteLog("<-- Scanning::ShowDocumentTray");
                ScanLog.DeleteIndent();
            }
        }
	}
}

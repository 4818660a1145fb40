/*
 * Runs two scheduled jobs over the orders in the saved order list: one uploads each selected
 * order's folder, the other refreshes document-type definitions per adviser and client pair. Both
 * jobs resolve their services from MyServiceProvider, check the certificate before any transfer
 * and write their progress per order to the protocol. They return 0 on success, -6 if the list
 * cannot be read, -5 if the certificate check fails and -4 if any other exception escapes. The
 * logger field is set only inside the public jobs, so checkBelegtypen must be called from
 * doSchedularBelegtypenTask.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;



using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;

namespace TORDEREL.IXVORO.Task
{
	/// <summary>
	/// Zusammenfassung für FileLister.
	/// </summary>
	public class FileLister
	{
		private IMyComponent myComponent   = null;
		
		/// <summary>
		/// Stays null until a public job assigns it, which is why the catch blocks test it before
		/// logging.
		/// </summary>
		private ILogging       logger        = null;

 

		public FileLister()
		{
			
			this.myComponent = (IMyComponent) MyServiceProvider.getInstance().GetService(typeof (IMyComponent));
			
		}
		
		/// <summary>
		/// Reads the order list and, for each selected adviser/client pair, compares the stored
		/// document-type hash with the server's, saving new definitions when they differ.
		/// </summary>
		public int doSchedularBelegtypenTask(){

			int rc = 0;
			ArrayList auftragsListe = new ArrayList() ;
			try
			{

				IHttpTransfer	   httpTransfer	 = (IHttpTransfer) MyServiceProvider.getInstance().GetService(typeof (IHttpTransfer));
				IUpload			   upload	 = (IUpload)   MyServiceProvider.getInstance().GetService(typeof (IUpload));
				this.logger        = (ILogging)          MyServiceProvider.getInstance().GetService(typeof (ILogging));
				
				logger.Log (LevTypes.Debug, "Aufruf Belegtypen-Update aus dem TaskManager");


				auftragsListe   = this.myComponent.ReadFileListe();
				if (auftragsListe == null){
					logger.Log (LevTypes.Debug, "Auftragsliste konnte nicht gelesen werden: "+this.myComponent.getDataDir()+Constanten.LISTEDATA);
					return -6;
				}
				logger.Log (LevTypes.Debug, "Anzahl Aufträge: "+auftragsListe.Count +" in: "+this.myComponent.getDataDir()+Constanten.LISTEDATA);
				try {
					// A certificate failure is written to every selected order and ends the job
					// with -5, before any document type is checked.
					httpTransfer.CheckCertificate();
				
				} catch ( Exception e ) {
					
					foreach ( ListViewRow lvr in auftragsListe ) {
						if ( lvr.select ) {
							ProtokollSingleton.getInstance().putEntry(lvr.berater,lvr.mandant,lvr.auftrag, e.Message);
						}
					}
					return -5;
				}
				
				string tmpBerater = "";
				string tmpMandant = "";
				foreach ( ListViewRow lvr in auftragsListe ) {
					
					if (lvr.select) {
						// The check runs when adviser or client differs from the last pair whose
						// update succeeded, and tmpBerater/tmpMandant change only when
						// checkBelegtypen returns true. Example: after A/1 is updated, a further
						// row A/1 is skipped, while A/2 is checked. An unchanged pair is checked
						// again on its next row.
						if (!tmpBerater.Equals(lvr.berater) || !tmpMandant.Equals(lvr.mandant)) {
							IMyFileUtils fui		  = (IMyFileUtils)      MyServiceProvider.getInstance().GetService(typeof (IMyFileUtils));
							ProtokollSingleton.getInstance().putEntry(lvr.berater,lvr.mandant,lvr.auftrag, "*** Belegtypen wurden auf Aktualität aus dem Terminplaner überprüft! ***");
							if (!this.checkBelegtypen(lvr.berater, lvr.mandant)) {
								ProtokollSingleton.getInstance().putEntry(lvr.berater,lvr.mandant,lvr.auftrag, "Die Belegtype für : "+lvr.berater+"/"+lvr.mandant +" haben sich nicht verändert!");
							}
							else {
								
								ProtokollSingleton.getInstance().putEntry(lvr.berater,lvr.mandant,lvr.auftrag, "Die Belegtype für : "+lvr.berater+"/"+lvr.mandant +" wurden aktualisiert!");
								tmpMandant = lvr.mandant;
								tmpBerater = lvr.berater;

							}
						}
					}
				}
			} catch (Exception e){
				if (this.logger != null)
					this.logger.Log(LevTypes.Error, "doSchedularBelegtypenTask(): ", e );
				// Any escaping exception, including one from checkBelegtypen, stops the remaining
				// orders.
				rc = -4;
			}
			return rc;
		}
		/// <summary>
		/// Returns true only when the hashes differ and SaveBelegtypen succeeds; equal hashes touch
		/// nothing and give false.
		/// </summary>
		private bool checkBelegtypen(string strBerater, string strMandant) {
			bool rc = false;
			
			// Loads the Http assembly so that IIBWWS can be resolved on the next line.
			MyServiceProvider.getInstance().LoadDll(myComponent.getProgDir(), "TORDEREL.IXVORO.Http.dll");
			IIBWWS			   iwws		  = (IIBWWS)	 MyServiceProvider.getInstance().GetService(typeof (IIBWWS));
			IMyFileUtils	   fui		  = (IMyFileUtils)      MyServiceProvider.getInstance().GetService(typeof (IMyFileUtils));
			string oldHashCode = fui.readBelegtypHashValue(strBerater, strMandant, myComponent.getDataDir());
			string newHashCode = iwws.getVersionInfo(strBerater, strMandant, 1, oldHashCode.ToString());
			logger.Log (LevTypes.Debug, "Vergleich der Hashwerte aus dem TaskManager: oldHashCode="+oldHashCode.ToString()+", newHashCode:="+newHashCode);
			if (!oldHashCode.Equals(newHashCode)){
				TOBelegtyp[] tmpBelegtypen =	iwws.getTOBelegTypen(strBerater, strMandant);
				rc = myComponent.SaveBelegtypen( strBerater, strMandant, tmpBelegtypen);
				logger.Log (LevTypes.Debug, "myComponent.SaveBelegtypen mit Returnwert: "+rc);
				// Hash and marker only for stored types, so that a failed save is fetched again.
				if (!rc) return rc;
				// Hashvwert aktualisieren
				fui.writeBelegtypHashValue(strBerater, strMandant, myComponent.getDataDir(), newHashCode);
				// The update marker is written only when a hash was stored before, so a pair's
				// first download leaves no marker.
				if (!oldHashCode.Equals("")){
					fui.writeUpdateBelegtypOB(strBerater, strMandant, myComponent.getDataDir());
				}
			}
			
			return rc;
		}		
		
		/*
		 * Task-Manager  
		 */
		public int doSchedularTask(){

			// Upload job: for each selected order whose folder holds countable files, it checks
			// file sizes and starts a directory upload. Other selected orders get only a protocol
			// entry.
			int rc = 0;
			ArrayList auftragsListe = new ArrayList() ;
			try
			{
				// This local copy hides the field of the same name for the rest of the method.
				IMyComponent       myComponent   = (IMyComponent)      MyServiceProvider.getInstance().GetService(typeof (IMyComponent));
				IHttpTransfer	   httpTransfer	 = (IHttpTransfer) MyServiceProvider.getInstance().GetService(typeof (IHttpTransfer));
				IUpload			   upload	 = (IUpload)   MyServiceProvider.getInstance().GetService(typeof (IUpload));
				this.logger        = (ILogging)          MyServiceProvider.getInstance().GetService(typeof (ILogging));
				
				logger.Log (LevTypes.Debug, "Aufruf aus dem TaskManager");


				auftragsListe   = myComponent.ReadFileListe();
				if (auftragsListe == null){
					logger.Log (LevTypes.Debug, "Auftragsliste konnte nicht gelesen werden: "+myComponent.getDataDir()+Constanten.LISTEDATA);
					return -6;
				}
				logger.Log (LevTypes.Debug, "Anzahl Aufträge: "+auftragsListe.Count +" in: "+myComponent.getDataDir()+Constanten.LISTEDATA);
				try {
					httpTransfer.CheckCertificate();
				
				} catch ( Exception e ) {
					
					foreach ( ListViewRow lvr in auftragsListe ) {
						if ( lvr.select ) {
							ProtokollSingleton.getInstance().putEntry(lvr.berater,lvr.mandant,lvr.auftrag, e.Message);
						}
					}
					return -5;
				}
				
				
				foreach ( ListViewRow lvr in auftragsListe ) {
				
					if (lvr.select) {
						 IMyFileUtils		   fui		 = (IMyFileUtils)      MyServiceProvider.getInstance().GetService(typeof (IMyFileUtils));
						 int fileCount = fui.countIxvoroFile(lvr.verzeichnis, lvr.jobxml);
						if (fileCount > 0) {
							
							ProtokollSingleton.getInstance().putEntry(lvr.berater,lvr.mandant,lvr.auftrag, "*** Start der Übertragung aus dem Terminplaner! ***");

							// Ermitteln der EingangsAusgangsKennzeichen und Debitoren Kreditorenkennzeichen zur Kategorie
							string soll_haben = "";
							string ocr_deb_kred = "";
							// The debit/credit and debtor/creditor flags are looked up only for
							// e-invoice jobs. For every other job, or when no stored type matches,
							// both are passed empty.
							if ( lvr.jobxml == Constanten.JOBXML_ERECHNUNG ) {
								TOBelegtyp tmpBelegtyp = getERechnungBelegtypInfo(lvr.berater, lvr.mandant, lvr.kategorie) ;
								if (tmpBelegtyp != null) {
									soll_haben = tmpBelegtyp.sollHaben;
									ocr_deb_kred = tmpBelegtyp.ocrDebKred;
								}
							}
							
							bool f = false;
							DirectoryInfo di = new DirectoryInfo(lvr.verzeichnis);
							// The limit is set in KB and turned into bytes by appending three
							// zeros to its text, e.g. "500" becomes 500000. A non-numeric setting
							// throws here and ends the job with -4.
							string fileSize = FileUtilities.readUeberwachungsGroesse() + "000";
							long tmpFileSize = Convert.ToInt64(fileSize);
							foreach(System.IO.FileInfo fi in di.GetFiles())
							{
								// Files ending in .zip, .set or .ses are never size-checked,
								// whatever the case of the extension.
								if (fi.Length > tmpFileSize && !(fi.Extension.ToLower().Equals(".zip") || fi.Extension.ToLower().Equals(".set") || fi.Extension.ToLower().Equals(".ses"))) {

									DialogResult result = MessageSingleton.getInstance().ShowYesNoAbfrageBox(Constanten.MESSAGE_ID_HINWEIS_GROSSE_DATEIEN, null,
										"Mindestens eine Datei ist größer als "+FileUtilities.readUeberwachungsGroesse() +" KB. \n"+
										"Dateien in dieser Größe haben einen erhöhten Speicherbedarf und können zu längeren Ladezeiten in Belegverwaltung online und den TORDEREL-Rechnungswesen-Programmen führen. \n"+
										"Möchten Sie dennoch alle Belege hochladen? \n \n" +
										"Hinweis: Unter Extras | Einstellungen können Sie die Überwachungsgröße bei der Übertragung von Belegen hinterlegen.",
										true, false);
									// The question is asked for each oversized file and each
									// answer overwrites f, so the last answer sets the flag given
									// to StartDirUpload. With no oversized file, f stays false.
									if (result == DialogResult.Cancel)
									{
										f = true;
									}
									else {
										f = false;
									}									
								}							
							} //Ende geprüfte Dateien

							upload.StartDirUpload("SENDEN-TASK", lvr.verzeichnis, "/t", lvr.berater, lvr.mandant,lvr.auftrag, lvr.kategorie, soll_haben, ocr_deb_kred, lvr.jobxml, lvr.jobDetailXml, 0, fileCount, f);
						}
						else {
							ProtokollSingleton.getInstance().putEntry(lvr.berater,lvr.mandant,lvr.auftrag, "Das Verzeichnisse: "+lvr.verzeichnis+ " enthält entweder keine Dateien oder Dateien in einem nicht unterstützten Format!");
							//Keine Datein im Verzeichnis
						}

					}
				} //Ende Auftragsliste
			} catch (Exception e){
				if (this.logger != null)
					this.logger.Log(LevTypes.Error, "InitUploadTask(): ", e );
				rc = -4;
			}
			return rc;
		}

		/// <summary>
		/// Returns the first stored type whose name equals the order's category. It returns null if
		/// nothing is stored, nothing matches or the comparison throws, e.g. on a null category.
		/// </summary>
		private TOBelegtyp getERechnungBelegtypInfo(string berater, string mandant, string belegtyp) {
			IMyComponent myComponent  = (IMyComponent)          MyServiceProvider.getInstance().GetService(typeof (IMyComponent));
			TOBelegtyp[] listBelegtypen = myComponent.ReadSavedBelegtypen(berater, mandant );
			if (listBelegtypen == null)
				return null;
			foreach (TOBelegtyp to in listBelegtypen)
			{
				try
				{
					if (belegtyp.Equals(to.belegtypBezeichnung))
						return to;
				}
				catch (Exception e){
					if (this.logger != null)
						this.logger.Log(LevTypes.Error, "getERechnungBelegtypInfo(): ", e );
					return null;
				}
				
			}
			
			return null;
		}		


		
		
	}
}

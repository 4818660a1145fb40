/*
 * Sends receipt files to the data centre through IHttpTransfer, either one file at a time or every
 * eligible file of a folder, and reports each outcome to the log, the protocol, message boxes and
 * the optional status view. Single files go through StartUploadThread, which caps running workers
 * at 12 via m_NumThreadsStarted and runs DoFileUploadWorker on the thread pool, or inline for
 * e-invoice jobs. Folder jobs go from StartBatchUpload to DoDirectoryUploadWithSubDir on the
 * thread pool, which calls BatchUploadForOneDir for the folder and, for RDS-DMS jobs, for each
 * qualifying subfolder; that method picks files with getUploadFiles and sends each one with
 * DoFileUpload. DoFileUpload checks the file, marks it with a semaphore while sending, parses the
 * semicolon-separated reply, and then deletes or moves the source according to m_todoWithQuelle
 * and m_moveZielPfad. The doTransfering flag and the subfolder lock are static and shared by all
 * instances.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using TORDEREL.IXVORO.ServiceLib;
using TORDEREL.IXVORO.Contracts;

namespace TORDEREL.IXVORO
{
	/// <summary>
	/// Lädt einzelne Belege hoch
	/// </summary>
	[Service(LazyCreation=true, Promote=true)]
    internal class BatchUploader : IUpload
    {
        /// <summary>
        /// Status view for the current file and for batch start, progress and completion; every use
        /// checks it for null, so the class also runs without it.
        /// </summary>
        private IUploadStatus listview = null;
        /// <summary>
        /// Transport that sends one file and returns the raw data-centre reply as a string; it is
        /// also asked to abort a running request when the user cancels a batch.
        /// </summary>
        private IHttpTransfer httptransfer = null;
        private ILogging logging = null;

        /// <summary>
        /// Number of 50 ms polls StartUploadThread makes while waiting for a free worker slot: 200
        /// × 50 ms gives about 10 seconds before it gives up with -1.
        /// </summary>
        private static int MAX_TRY_THREAD = 200; 
        /// <summary>
        /// Static, so subfolder uploads in DoDirectoryUploadWithSubDir are serialized across all
        /// BatchUploader instances, not only within one.
        /// </summary>
        private static object _lockObject = new Object();
        /// <summary>
        /// Appended directly to the path from IMyComponent.getDataDir, so that path must already
        /// end with a directory separator for the file to be found.
        /// </summary>
        private const string EINSTELLUNGSDATA = @"Einstellungen.xml";

        /// <summary>
        /// One flag for every instance and thread: a worker sets it when it starts sending and
        /// clears it in its finally block, and isTransfering returns its current value.
        /// </summary>
        private static bool doTransfering=false;

        /// <summary>
        /// 20 × 1024 × 1024 bytes; DoFileUpload refuses larger files unless
        /// FileUtilities.getFileExtension reports "zip".
        /// </summary>
        private long MAX_FILE_SIZE = 20971520; //20 MB
        /// <summary>
        /// Field positions after splitting the reply on ';': field 1 is the error number (0 means
        /// accepted), field 3 the number of processed documents, field 5 the data-centre text. For
        /// a reply "IXVORO;0;x;2;y;text" the upload counts 2 documents and "text" goes to
        /// SaveResponse as plain entries.
        /// </summary>
        private int RESPONSE_INDEX_ERRORNR = 1;
        private int RESPONSE_INDEX_ANZVERARBDOK = 3;
        private int RESPONSE_INDEX_RZINFO = 5;

        private int m_todoWithQuelle = 0;
        private string m_moveZielPfad ="";
        /// <summary>
        /// Number of single-file workers in flight: StartUploadThread increments it before handing
        /// off the work, and DoFileUploadWorker decrements it in its finally block.
        /// </summary>
        private int m_NumThreadsStarted = 0;
        /// <summary>
        /// Holds the order id passed to the most recent StartBatchUpload call.
        /// </summary>
        private string AuftragID = "";
        
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="provider">Serviceprovier</param>
        internal BatchUploader(IServiceProvider provider)
        {
            // The services are resolved before ReadEinstellungen runs; the settings file then
            // overrides the default source-file handling (0 and an empty move path) if it exists.
            this.listview = (IUploadStatus)provider.GetService(typeof(IUploadStatus));
            this.httptransfer = (IHttpTransfer)provider.GetService(typeof(IHttpTransfer));
            this.logging = (ILogging)provider.GetService(typeof(ILogging));
            ReadEinstellungen();
        }
        #region IUpload Members

        /// <summary>
        /// Überträgt komplettes Verzeichnis, wie vom Betriebsprüfungssystem erstellt, Aufruf durch TORDEREL-Programm
        /// </summary>
        /// <param name="herkunft">herkunft</param>
        /// <param name="spfad">spfad</param>
        /// <param name="strBerater">Beraternummer</param>
        /// <param name="strMandant">Mandantennummer</param>
        /// <param name="AuftragId">Kennzahl des Auftrags</param>
        /// <param name="strKategorie">Kategorie</param>
        /// <param name="strBelegTypSollHaben">Bei dpf- und tiff-Datei ist der BELEGTYP vorgegeben und dieser Aufrufparameter ist bedeutungslos!(Muss für Kompabilität übergeben werden!)</param>
        /// <param name="strBelegTypDebKred">Bei dpf- und tiff-Datei ist der BELEGTYP vorgegeben und dieser Aufrufparameter ist bedeutungslos!(Muss für Kompabilität übergeben werden!)</param>
        /// <returns>Upload gestartet</returns>
        bool IUpload.StartDokOrgUpload(string herkunft, string spfad, string strBerater, string strMandant, string AuftragId, string strKategorie, string belegTypSollHaben, string belegTypDebKred)
        {
            // Fixed arguments: mode "/s" turns the progress display off, job type and detail type
            // are 1, the running index starts at 0, one receipt is expected and the
            // monitoring-size check is off. Returns true once the folder job is queued; the
            // outcome arrives later through UploadCompleted.
            return StartBatchUpload(herkunft, spfad, "/s", strBerater, strMandant, AuftragId, strKategorie, belegTypSollHaben, belegTypDebKred, 1, 1, 0, 1, false);
        }

        /// <summary>
        /// Übergabe eine einzelnen Datei, Aufruf durch TORDEREL-Programm
        /// </summary>
        /// <param name="strHerkunft">Herkunft eindeutige Identifizierung des Programms</param>
        /// <param name="strFileName">Dateiname</param>
        /// <param name="strBerater">Beraternummer</param>
        /// <param name="strMandant">Mandantennummer</param>
        /// <param name="strAuftragID">Auftragsnummer</param>
        /// <param name="strBelegTyp">Belegart</param>
        /// <param name="belegTypSollHaben">Nicht implementiert!</param>
        /// <param name="belegTypDebKred">Nicht implementiert!</param> 
        /// <param name="strBezeichnis">Nicht implementiert!</param>
        /// <param name="strBelegNummer">Nicht implementiert!</param>
        /// <param name="strBelegDatum">Nicht implementiert!</param>
        /// <param name="strBetrag">Nicht implementiert!</param>
        /// <param name="strWKZ">Nicht implementiert!</param>
        /// <param name="strNotiz">Nicht implementiert!</param>
        /// <param name="strRegisterID">Nicht implementiert!</param>
        /// <param name="iAktIndex">Aktuell zu verarbeitende Datei</param>
        /// <param name="iGesamtAnzahl">Gesamtanzahl der zu verarbeitenden Dateien</param>
        int IUpload.StartFileUpload(string strHerkunft, string strFileName, string strBerater, string strMandant, string strAuftragID, string strBelegTyp, string belegTypSollHaben, string belegTypDebKred, string strBezeichnis, string strBelegNummer, string strBelegDatum, string strBetrag, string strWKZ, string strNotiz, string strRegisterID, int iAktIndex, int iGesamtAnzahl)
        {
            throw new IXVOROHttpException(MessageIDs.IoUnknownError);
        }

        /// <summary>
        /// Runs synchronously on the caller's thread and skips the slot wait in StartUploadThread.
        /// JobXml is 0 here, so DoFileUpload refuses any file FileUtilities.isIxvoroFile rejects.
        /// Returns the document count from DoFileUploadWorker, or 0 or less on failure.
        /// </summary>
        int IUpload.StartFileUpload(string strHerkunft, string strFileName, string strBerater, string strMandant, string strAuftragID, string strBelegTyp, string belegTypSollHaben, string belegTypDebKred, int iAktIndex, int iGesamtAnzahl, DateTime dtime)
        {
            UploadParameter p = new UploadParameter(strHerkunft, null, strFileName, false, false, strBerater, strMandant, strAuftragID, strBelegTyp, belegTypSollHaben, belegTypDebKred, 0, 0, "", "", "", "", "", "", "", iAktIndex, iGesamtAnzahl, dtime,null);
            Interlocked.Increment(ref this.m_NumThreadsStarted);
            return DoFileUploadWorker(p);   
        }

        /// <summary>
        /// Überträgt ein Verzeichnis mit oder ohne Unterverzeichnisse, Aufruf durch TORDEREL-Programm
        /// </summary>
        /// <param name="herkunft">Herkunft eindeutige Identifizierung des Programms</param>
        /// <param name="spfad">Übergabeverzeichnis/Jobfile im Übergabeverzeichnis</param>
        /// <param name="modus">/a=advanced, /t=totalsilent, /d=Alle Unterverzeichnise</param>
        /// <param name="strBerater">Beraternummer</param>
        /// <param name="strMandant">Mandantennummer</param>
        /// <param name="AuftragId">Auftragsnummer</param>
        /// <param name="strKategorie">Kategorie</param> 
        /// <param name="belegTypSollHaben">BelegArt für Soll-Haben-Belege</param>
        /// <param name="belegTypDebKred">BelegArt für Deb-Kred</param> 
        /// <param name="jobXml">Job-Typ, z.B. RDS-DMS, ERECHNUNG, etc.</param> 
        /// <param name="detJobXML">Erweiterter Job-Typ</param> 
        /// <param name="index">Versuchsnummer</param>
        /// <param name="anzBelege">Zahl der zu ladenden Belege</param>
        /// <param name="checkbigFiles">Überwachungsgröße für Dateien</param>
        /// <returns>true bei Erfolg</returns>
        bool IUpload.StartDirUpload(string strHerkunft, string spfad, string modus, string strBerater, string strMandant, string AuftragId, string strKategorie, string belegTypSollHaben, string belegTypDebKred, int jobXml, int detJobXML, int index, int anzBelege, bool checkbigFiles)
        {
            // Returns true as soon as the folder job is queued; the results of the individual
            // files reach the status view, the log and the protocol later.
            return StartBatchUpload(strHerkunft, spfad, modus, strBerater, strMandant, AuftragId, strKategorie, belegTypSollHaben, belegTypDebKred, jobXml, detJobXML, index,anzBelege, checkbigFiles);
        }

        /// <summary>
        /// StartUploadWatcher startet den Thread zum laden
        /// </summary>
        /// <param name="strHerkunft">Herkunft</param>
        /// <param name="_Pfad">Datei</param>
        /// <param name="_FileName">Dateiname</param>
        /// <param name="_strBerater">Beraternr</param>
        /// <param name="_strMandant">Mandantennr</param>
        /// <param name="auftrag">Auftragsnr</param>
        /// <param name="_strBelegtyp">Belegtyp</param>
        /// <param name="_belegTypSollHaben">Belegtypsh?</param>
        /// <param name="_belegTypDebKred">Belegart</param>
        /// <param name="jobxml">Job-Typ:(RDS-DMS, ERECHNUNG, ...)</param>
        /// <param name="detJobXML">Detail-Job-Typ</param>
        /// <param name="iAktIndex">Anzahl Indices</param>
        /// <param name="gesamtAnzahl">Anzahl gesamt</param>
        /// <param name="dateTimeNow">Datum und Zeit</param>
        /// <param name="checkForBigFiles">Überwachungsgröße für Dateien</param>
        /// <returns>Thread gestartet</returns>
        bool IUpload.StartUploadWatcher(string strHerkunft, string _Pfad, string _FileName, string _strBerater, string _strMandant, string auftrag, string _strBelegtyp, string _belegTypSollHaben, string _belegTypDebKred, int jobxml, int detJobXML, int iAktIndex, int gesamtAnzahl, DateTime dateTimeNow, bool checkForBigFiles)
        {
            // Only _FileName is passed on as the file to send, and the progress display stays off.
            // On the thread-pool path StartUploadThread returns 1 once queued, so true means
            // "started"; for e-invoice jobs the upload runs inline and true means at least one
            // document was processed. A timeout while waiting for a slot yields -1 and therefore
            // false.
            int iResult = this.StartUploadThread(strHerkunft ,_FileName, _strBerater, _strMandant, auftrag , _strBelegtyp, _belegTypSollHaben, _belegTypDebKred, jobxml,detJobXML, false, iAktIndex, gesamtAnzahl, dateTimeNow, checkForBigFiles);
            if (iResult > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// toDoWithQuellDateien, Benutzer will seine Belegdatei sicher aufbewahren
        /// </summary>
        /// <param name="todoWithQuelle">0=auf der Festplatte lassen, 1=löschen, 2=verschieben</param>
        /// <param name="moveZiel">Ziel für anschließendes Zitieren der Belege</param>
		/// <param name="bIsBelegExeDa">Events aktivieren</param>
		void IUpload.toDoWithQuellDateien(int todoWithQuelle, string moveZiel, bool bIsBelegExeDa)
        {
            // Resetting the worker count here lets the next run start with all 12 slots free.
            this.m_todoWithQuelle = todoWithQuelle;
            this.m_moveZielPfad = moveZiel;
            this.m_NumThreadsStarted = 0;
        }

        /// <summary>
        /// Wird gerade gesendet
        /// </summary>
        /// <returns>gerade gesendet</returns>
        bool IUpload.isTransfering()
        {
            return BatchUploader.doTransfering;
        }

        #endregion

        /// <summary>
        /// Without the settings file both fields keep their current values; with it, the move
        /// target and the handling mode are both taken from the file.
        /// </summary>
        private void ReadEinstellungen()
        {
            EinstellungObject eo = null;

            IMyComponent comp=(IMyComponent)MyServiceProvider.getInstance().GetService(typeof(IMyComponent)); 

            if(File.Exists(comp.getDataDir() + EINSTELLUNGSDATA))
            {
                eo = new EinstellungObject();
                eo = (EinstellungObject)ObjectXMLSerializer.Load(eo, comp.getDataDir() + EINSTELLUNGSDATA);
                m_moveZielPfad = eo.moveQuellPfad;
                m_todoWithQuelle = eo.iTodoWithQuellPfad;
            }
        }

        /// <summary>
        /// Convenience overload that fills the seven descriptive fields from strBezeichnis to
        /// strRegisterID with empty strings.
        /// </summary>
        private int StartUploadThread(string strHerkunft, string strFileName, string strBerater, string strMandant, string strAuftrag, string strBelegTyp, string strBelegTypSollHaben, string strBelegTypDebKred, int iJobXML, int idetJobXML, Boolean bProgress, int aktIndex, int gesamtAnzahl, System.DateTime dateTimeNow, bool checkForBigFiles)
        {
            return StartUploadThread(strHerkunft, strFileName, strBerater, strMandant, strAuftrag, strBelegTyp, strBelegTypSollHaben, strBelegTypDebKred, iJobXML, idetJobXML, bProgress, "", "", "", "", "", "", "", aktIndex, gesamtAnzahl, dateTimeNow, checkForBigFiles );
        }

        private int StartUploadThread(string herkunft, string _FileName, string _strBerater, string _strMandant, string _strAuftrag, string _strKategorie, string _strBelegTypSollHaben, string _strBelegTypDebKred, int _bJobXML, int _bdetJobXML, Boolean bProgress, string strBezeichnis, string strBelegNummer, string strBelegDatum, string strBetrag, string strWKZ, string strNotiz, string strRegisterID, int aktIndex, int gesamtAnzahl, DateTime dateTimeNow, bool checkForBigFiles)
        {
            int iTryCOunt = 0;
            // Polls every 50 ms while 12 or more workers are running, for at most MAX_TRY_THREAD
            // rounds.
            while (m_NumThreadsStarted >= 12 && iTryCOunt < MAX_TRY_THREAD )
            {
                iTryCOunt++;
                Thread.Sleep(50);
            }
            // After 200 unsuccessful polls this call returns -1 without sending anything.
            if (iTryCOunt >= MAX_TRY_THREAD)
            {
                logging.Log(LevTypes.high, "Erfolglos warten auf freien Thread" + m_NumThreadsStarted);
                return -1;
            }

            IProgressCallback pc = null;

            if (bProgress)
            {
                pc =(IProgressCallback)MyServiceProvider.getInstance().GetService(typeof(IProgressCallback));
                pc.ShowProgress();
            }

            UploadParameter parameter =  new UploadParameter(herkunft, null, _FileName, bProgress, false, _strBerater, _strMandant, _strAuftrag, _strKategorie, _strBelegTypSollHaben, _strBelegTypDebKred, _bJobXML, _bdetJobXML, strBezeichnis, strBelegNummer, strBelegDatum, strBetrag, strWKZ, strNotiz, strRegisterID, aktIndex, gesamtAnzahl, dateTimeNow, null, checkForBigFiles);
            // Incremented before the branch, so both the inline and the queued path depend on the
            // finally block in DoFileUploadWorker to release the slot.
            Interlocked.Increment(ref this.m_NumThreadsStarted);

            // E-invoice jobs upload on the calling thread and return the real document count;
            // every other job type returns 1 right away, and its result only reaches the log, the
            // protocol and the status view.
            if (_bJobXML == Constanten.JOBXML_ERECHNUNG)
            {
        	    return DoFileUploadWorker(parameter);
            }
            else //Für alle anderen Belegkuppen wird ein Thread gestartet
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(DoFileUploadDelegateWorker), parameter);
                return 1;
            }
        }

        /// <summary>
        /// Adapter to the WaitCallback signature of ThreadPool.QueueUserWorkItem; the state object
        /// must be an UploadParameter, and the worker's return value is dropped.
        /// </summary>
        private void DoFileUploadDelegateWorker(Object objParam)
        {
            UploadParameter param = objParam as UploadParameter;
            DoFileUploadWorker(param);
        }

        /// <summary>
        ///  Übergabe eine einzelnen Datei
        /// </summary>
        /// <param name="param">param, Parameter</param>
        private int DoFileUploadWorker(UploadParameter param)
        {
            // Stays 0 unless DoFileUpload returns a count; -2 marks an upload that ended with
            // IXVOROTimeOutProgress.
            int fileUploads = 0;

            try
            {
                if (this.listview != null) 
                {
                    listview.UpdateNotify(param.fileName, true);
                }
               
                if (param.bProgress) //Fortschrittsanzeige starten
                {
                    param.progress.Begin(0,0,1);
                    param.progress.SetText(0, "Bitte warten. Neuer Beleg für: " + param.berater + "/" + param.mandant + " wird übernommen!");
                    param.progress.StepTo(0, 1);
                    if (param.progress.IsAborting)
                    {
                        doTransfering = false;
                    }
                    Thread.Sleep(600);
                }

                FileInfo file = new System.IO.FileInfo(param.fileName);

                try
                {
                    // The monitoring size is read in kilobytes and turned into bytes by appending
                    // three zeros to the text: a setting of 500 becomes "500000", that is 500,000
                    // bytes.
                    string regBigFile = FileUtilities.readUeberwachungsGroesse() + "000";
                    long size = Convert.ToInt64(regBigFile);
                    
                    // Oversized files are refused only when the caller asked for the check, and
                    // zip, set and ses files are exempt. The exception goes to the
                    // IXVOROGeneralException handler below, which logs it and writes a protocol
                    // entry.
                    if (param.checkBigFiles && file.Length > size && !file.Extension.ToLower().Equals(".zip") && !file.Extension.ToLower().Equals(".set") && !file.Extension.ToLower().Equals(".ses"))
                    {
                        throw new IXVOROGeneralException("Methode: DoFileUploadWorker: Datei(" + param.fileName + " | " + file.Length + ") hat die angegebene Groesse von " + regBigFile + " bytes überschritten und wurde deswegen nicht upgeloadet.");
                    }
                    else
                    {

                        doTransfering = true;
                        fileUploads = DoFileUpload(param, "BATCHUPLOAD");
                    }
                }
                catch (IXVOROTimeOutProgress tpe)//durch Progess abgebrochen
                {
                    // After a progress timeout the source file is still deleted or moved according
                    // to m_todoWithQuelle, the same as after a successful upload, and the method
                    // returns -2.
                    logging.Log(LevTypes.high, " DoFileUploadWorker()", tpe);
                    string sMessage = "Beleg: " + param.fileName + ". " + tpe.Message;
                    ProtokollSingleton.getInstance().putEntry(param.berater, param.mandant, param.AuftragId, sMessage);
                    fileUploads = -2;

                    if (m_todoWithQuelle == Constanten.QUELLFILE_LOESCHEN)
                    {
                        FileUtilities.DeleteFromHardDisk(param.fileName);
                    }
                    else if (m_todoWithQuelle == Constanten.QUELLFILE_VERSCHIEBEN)
                    {
                        if (Directory.Exists(m_moveZielPfad))
                        {
                            // Target name: the move directory, then berater_mandant_belegtyp with
                            // spaces removed, then "_" and the upload date and time passed through
                            // FileUtilities.AdjustPath. For berater 1234, mandant 56 and belegtyp
                            // "Beleg A" the name starts with "1234_56_BelegA_".
                            string sTime = "_" + FileUtilities.AdjustPath(param.dateNow.ToShortDateString() + "_" + param.dateNow.ToLongTimeString());
                            string sFile = param.fileName;
                            FileUtilities.MoveFile(sFile, m_moveZielPfad + "\\" + param.berater + "_" + param.mandant + "_" + (param.belegtyp).Replace(" ", "") + sTime);
                        }
                        else
                        {
                            ProtokollSingleton.getInstance().putEntry(param.berater, param.mandant, param.AuftragId, "Auf das Sicherungsverzeichnis: " + m_moveZielPfad + " kann nicht zugegriffen werden!");
                        }
                    }
                }
                catch (IXVOROGeneralException bge)
                {
                    logging.Log(LevTypes.Nd, "Beleg: " + param.fileName + " konnte nicht in DoFileUploadWorker() an: " + param.berater + "/" + param.mandant + " übertragen werden!", bge);

                    // The last four characters of the path serve as the extension, so a path
                    // ending in ".zip" gets no protocol entry here.
                    string extension = param.fileName.Substring(param.fileName.Length - 4);

                    if (extension.ToLower() != ".zip")
                    {
                        ProtokollSingleton.getInstance().putEntry(param.berater, param.mandant, param.AuftragId, "Dateiname: " + file.Name + ", Dateigröße: " + file.Length + " Byte wurde nicht hochgeladen, da die Überwachungsgröße von " + FileUtilities.readUeberwachungsGroesse() + " KB überschritten ist");
                    }
                }
                catch (Exception e)
                {
                    logging.Log(LevTypes.high, "Beleg: " + param.fileName + " konnte nicht in DoFileUploadWorker() an: " + param.berater + "/" + param.mandant + " übertragen werden!", e);
                }

                // Every result of 0 or below, whichever branch produced it, gets one more log line
                // here.
                if (fileUploads <= 0)
                {
                    logging.Log(LevTypes.high, "Beleg: " + param.fileName + " konnte nicht an: " + param.berater + "/" + param.mandant + " übertragen werden!");
                }
                
                if (param.bProgress)
                {
                    param.progress.Close();
                    param.progress.End();
                }
            }
            catch (Exception e)
            {
                logging.Log(LevTypes.high, "Beleg: " + param.fileName + " konnte nicht an: " + param.berater + "/" + param.mandant + " übertragen werden!", e);
                ProtokollSingleton.getInstance().putEntry(param.berater, param.mandant, param.AuftragId, MessageIDs.FileNotSend + " Datei: " + param.fileName);
            }
            finally
            {
                // Runs on every exit: frees the worker slot taken before the call, clears the
                // shared flag once no other worker of this instance is running, clears the status
                // view and removes the file from param.fileList when the caller supplied one.
                if (Interlocked.Decrement(ref m_NumThreadsStarted) <= 0)
                    doTransfering = false;
                if (this.listview != null)
                {
                    this.listview.UpdateNotify("", false);
                }
                if(param.fileList != null)
                {
                    param.fileList.Remove(param.fileName); //Datei-Namen aus der Upload-Liste entfernen
                }
            }
            return fileUploads;
        }

        /// <summary>
        /// Startet das Laden von Dateien
        /// </summary>
        /// <param name="sHerkunft">eindeutige Identifizierung des Programms</param>
        /// <param name="spfad">Übergabepfad/Jobfile im Übergabeverzeichnis</param>
        /// <param name="modus">/a=advanced, /t=totalsilent, /d=diverse</param>
        /// <param name="strBerater">Beraternummer</param>
        /// <param name="strMandant">Mandantennummer</param>
        /// <param name="AuftragId">Auftragsnummer</param>
        /// <param name="strKategorie">Belegart</param>
        /// <param name="strBelegTypSollHaben">Std-Soll-Haben</param>
        /// <param name="strBelegTypDebKred">Std-Deb-Kred</param>
        /// <param name="jobXml">Job-Typ:(RDS-DMS, ERECHNUNG, ...)</param>
        /// <param name="detJOBXML">Detail-Job-Typ</param>
        /// <param name="index">Versuchsnummer</param>
        /// <param name="anzBelege">Anzahl der Belege im Ordner</param>
        /// <param name="checkForBigFiles">Überwachungsgröße für Dateien</param>
        /// <returns>gestartet</returns>
        private bool StartBatchUpload(string sHerkunft, string spfad, string modus, string strBerater, string strMandant, string AuftragId, string strKategorie, string strBelegTypSollHaben, string strBelegTypDebKred, int jobXml, int detJOBXML, int index, int anzBelege, bool checkForBigFiles)
        {
            // The mode decides the progress display: by default, and for a null or unknown mode,
            // progress is on and bSubdir is off.
            AuftragID = AuftragId;
            bool bProgress = true;
            bool bSubdir = false;

            // Comparison ignores case. "/a" only turns progress off, "/d" only sets bSubdir, "/s"
            // turns both off, and "/t" leaves the defaults, so "/T" still shows progress. Whether
            // subfolders are processed is decided later by the job type in
            // DoDirectoryUploadWithSubDir.
            if (modus != null)
            {
                if (modus.ToLower().Equals("/a")) //advanced
                    bProgress = false;
                if (modus.ToLower().Equals("/t")) //totalsilent
                    bSubdir = false;
                if (modus.ToLower().Equals("/d"))
                    bSubdir = true;
                else if (modus.ToLower().Equals("/s")) //silent
                {
                    bProgress = false;
                    bSubdir = false;
                }
            }

            IProgressCallback pc = null;

            // The progress callback is fetched only when progress is on; otherwise param.progress
            // stays null, and the workers test bProgress or null before using it.
            if (bProgress)
                pc = (IProgressCallback)MyServiceProvider.getInstance().GetService(typeof(IProgressCallback));

            UploadParameter parameter = new UploadParameter(sHerkunft, spfad, null, bProgress, bSubdir, strBerater, strMandant, AuftragId, strKategorie, strBelegTypSollHaben, strBelegTypDebKred, jobXml, detJOBXML, "", "", "", "", "", "", "", index, anzBelege, DateTime.Now, pc, checkForBigFiles);
            // The folder work runs on the thread pool. The progress window is shown afterwards on
            // the calling thread, and the method returns true without waiting for any upload.
            ThreadPool.QueueUserWorkItem(new WaitCallback(DoDirectoryUploadWithSubDir), parameter);

            if (bProgress && pc != null)
                pc.ShowProgress();

            return true;
        }

        /// <summary>
        /// Startet das Laden der Dateien für einen Pfad
        /// </summary>
        /// <param name="param">param, Parameter</param>
        /// <param name="count">count, Anzahl</param>
        /// <param name="status">status, Erfolgsmeldung</param>
        private void BatchUploadForOneDir(UploadParameter param, ref int count, ref int status)
        {
            // Processes only the files directly in param.directory, without descending into
            // subfolders. count receives the number of documents the data centre reported as
            // processed, and status the worst outcome seen.
            logging.Log(LevTypes.Nd, String.Format("StartBatch(): Pfad = {0} modus = {1}", param.directory, param.toString()));

            count = 0;
            status = Constanten.STATUS_OK;

            // getUploadFiles throws CantReadTranferFolderException when a listed file has
            // vanished; that exception, like RZAccessException from DoFileUpload, leaves this
            // method and ends the caller's folder job.
            ArrayList files = getUploadFiles(param);

            // An empty or unusable folder returns before any protocol entry, with count 0 and
            // status OK.
            if (files.Count == 0) 
                return;

            FileInfo file = null;

            for (int i = 0; i < files.Count; i++)
            {
                file = (FileInfo)files[i];
                
                if (param.bProgress) //Fortschrittsanzeige starten
                {
                    // The progress position is 1-based: the first file moves the bar to step 1 of
                    // param.count. An abort seen here returns before the upload and before the
                    // folder summary.
                    param.progress.StepTo(0, i + 1);
                    if (param.progress.IsAborting)
                    {
                        logging.Log(LevTypes.Nd, "Abbruch ib BatchUploadForOneDir()->param.progress.IsAborting");
                        return;
                    }
                }

                try
                {
                    // param is shared by the whole batch: index keeps rising across folders, and
                    // fileName ends up as the last file processed, which the summary below uses to
                    // name the folder.
                    param.index = param.index + 1;
                    param.fileName = file.FullName;
                    if(this.listview != null)
                    {
                        listview.UpdateNotify(param.fileName, true);
                    }
                    
                    Console.WriteLine("Datei in DoFileUpload(): " + param.fileName);

                    int iResult = DoFileUpload(param, "BATCHUPLOAD");
                    
                    // Aggregation: a negative result makes the status an error for good, a
                    // positive one adds to the count, and zero gives a notice unless an error was
                    // already seen. Results 2, 0, -1 give count 2, with the status first HINWEIS
                    // and then FEHLER.
                    if (iResult < 0)
                        status = Constanten.STATUS_FEHLER;
                    else if (iResult > 0)
                        count += iResult;
                    else if (status != Constanten.STATUS_FEHLER) 
                        status = Constanten.STATUS_HINWEIS;
                }
                catch (IXVOROTimeOutProgress tpe)//durch Progess abgebrochen
                {
                    // A timeout is written as an error entry for this file, and the loop carries
                    // on with the next file.
                    logging.Log(LevTypes.high, " BatchUploadForOneDir()", tpe);
                    string sMessage = "0, Dateiname: " + file.FullName + ". " + tpe.Message;
                    ProtokollSingleton.getInstance().putErrorEntry(899, param.berater, param.mandant, param.AuftragId, sMessage);
                }

                // Checked again after the upload so that a cancel during the transfer also aborts
                // the HTTP request; returning here skips the folder summary.
                if (param.bProgress && param.progress.IsAborting)
                {
                    this.httptransfer.RequestAbort(); //Übertragung abbrechen
                    logging.Log(LevTypes.Nd, "Abbruch ib BatchUploadForOneDir()");
                    return;
                }
            }

            // count holds documents, not files, so an archive that yields several documents can
            // make up for files that failed. With 3 files and results 1, 0, 1 the count is 2, and
            // entry 896 reports "2 von: 3".
            if (count < files.Count)
            {
                ProtokollSingleton.getInstance().putErrorEntry(896, param.berater, param.mandant, param.AuftragId, "Im Verzeichnis: \"" + FileUtilities.getDir(param.fileName) + "\" wurden nicht alle Belege bereitgestellt! Anzahl Dateien: " + count + " von: " + files.Count);
            }
            else if (count >= 0)
            {
                ProtokollSingleton.getInstance().putEntry(param.berater, param.mandant, param.AuftragId, "Im Verzeichnis: \"" + FileUtilities.getDir(param.fileName) + "\" wurden: " + count + " Belege bereitgestellt!");
            }

            // A blank separator entry follows each folder summary in the protocol.
            ProtokollSingleton.getInstance().putEntry(param.berater, param.mandant, param.AuftragId, Constanten.LEERZEILEN_TEXT);
        }

        /// <summary>
        /// Übergabe eine einzelnen Datei
        /// </summary>
        /// <param name="parameter">parameter, Variablen</param>
        private void DoDirectoryUploadWithSubDir(object parameter)
        {
            // parameter must be an UploadParameter; the same object is reused and changed for
            // every subfolder.
            UploadParameter param = parameter as UploadParameter;
            doTransfering=true;
            int iResult = Constanten.STATUS_OK;
            int iResult2 = Constanten.STATUS_OK;
            
            int gesamt = 0;
            int fileUploads = 0;
            try
            {
                // Pauses 200 ms before the first call to the status view and progress callback;
                // StartBatchUpload shows the progress window only after queuing this work.
                Thread.Sleep(200);
                if (this.listview != null)
                {
                    listview.UploadStarting(param.AuftragId);
                }

                if (param.bProgress) //Fortschrittsanzeige starten
                {
                    // The bar range is param.count, the expected number of receipts given by the
                    // caller, not the number of files actually found.
                    param.progress.Begin(0, 0, param.count);
                    param.progress.SetText(0, "Bitte warten. Es werden: " + param.count + " Dateien übernommen.\nVerzeichnis: " + param.directory + @"\");
                }

                BatchUploadForOneDir(param, ref fileUploads, ref iResult2);
                gesamt += fileUploads;

                // Any non-OK folder status overwrites iResult, so the last non-OK status seen
                // becomes the overall result.
                if (iResult2 != Constanten.STATUS_OK)
                {
                    iResult = iResult2;
                }
                //1 =OK
                //-1 = Fehler
                //-2 = Zeitüberschreitung

                if (param.JobXml == Constanten.JOBXML_RDS_DMS)
                {//Dateien (wie geliefert) dokorg.inhalt.htm, dokorg.index.htm und jobxml.xml löschen

                    // RDS-DMS only: the delivered index, stylesheet, content and job files of the
                    // top folder, plus the lock file next to the job file, are deleted before the
                    // subfolders are processed.
                    FileUtilities.DeleteFromHardDisk(param.directory + "\\" + Constanten.DOKORG_indexHTML);
                    FileUtilities.DeleteFromHardDisk(param.directory + "\\" + Constanten.DOKORG_indexXSLT);
                    FileUtilities.DeleteFromHardDisk(param.directory + "\\" + Constanten.DOKORG_inhaltHTML);
                    FileUtilities.DeleteFromHardDisk(param.directory + "\\" + Constanten.JOBXMLFILE);
                    FileUtilities.DeleteFromHardDisk(param.directory + "\\" + Constanten.JOBXMLFILE + Constanten.SES_SPERR_EXTENTION);
                    
                    fileUploads = 0;
                    DirectoryInfo startDir = new DirectoryInfo(param.directory);

                    foreach (DirectoryInfo dirs in startDir.GetDirectories())
                    {
                        // The static lock serializes this subfolder work across all instances; a
                        // continue inside the block still releases it.
                        lock (_lockObject)
                        {
                            // Subfolders named "thumb" and subfolders without a job file are
                            // skipped.
                            if (dirs.Name == "thumb") //Unterverzeichnis für Thumbnails ignorieren
                                continue;

                            if (FileUtilities.isJobXMLDa(dirs.FullName) == false) //Unterverzeichnisse ohne jobxml.xml (aber doch vermutlich mit Belegen) komplett ignorieren
                                continue;

                            // A name that splits into exactly five parts on '-', such as
                            // "a-b-c-d-e", marks an existing receipt folder and is skipped.
                            string[] dateMinutes = dirs.Name.Split('-');
                            if (dateMinutes.Length == 5)
                                continue;//Vorhandenes Unterverzeichnis mit Belegen ignorieren 

                            // param.directory is overwritten, so after the loop it points at the
                            // last processed subfolder.
                            param.directory = dirs.FullName;
                            Console.WriteLine("pfad:" + param.directory);

                            // The subfolder is set read-only before its files are sent and is
                            // deleted by deleteDMSDokorgSubDirectory afterwards.
                            FileUtilities.SetDirReadOnly(param.directory);

                            //Verzeichnis durchsuchen und hochladen                            
                            BatchUploadForOneDir(param, ref fileUploads, ref iResult2);
                            gesamt += fileUploads;

                            if (iResult2 != Constanten.STATUS_OK)
                            {
                                iResult = iResult2;
                            }

                            //Importverzeichnis mit Dateien (wie geliefert) ohne Pfadangabe löschen
                            FileUtilities.deleteDMSDokorgSubDirectory(param.directory); 
                        }//___lock
                    }//___import-Verzeichnisse:(foreach)
                }
            }
            catch (ThreadAbortException tae)
            {
                // Every failure, including thread abort and interrupt, ends as STATUS_FEHLER; an
                // exception stops any remaining folders, while the finally block still reports
                // what was counted up to that point.
                logging.Log(LevTypes.high, " DoBatchUploadWorker()", tae);
                iResult = Constanten.STATUS_FEHLER;
            }
            catch (ThreadInterruptedException tie)
            {
                logging.Log(LevTypes.high, " DoBatchUploadWorker()", tie);
                iResult = Constanten.STATUS_FEHLER;
            }
            catch (Exception e)
            {
                logging.Log(LevTypes.high, " DoBatchUploadWorker()", e);
                iResult = Constanten.STATUS_FEHLER;
            }
            finally
            {
                // Runs on every exit: clears the shared flag and ends the progress display if
                // there is one.
                doTransfering=false;
                if (param.progress != null)
                {
                    param.progress.End();
                }
                if(this.listview != null)
                {
                    this.listview.UpdateNotify("",false);
                }
                if(this.listview != null)
                {
                    // The status view always receives UploadCompleted with the overall status and
                    // the total document count, even after an exception.
                    this.listview.UploadCompleted(param.AuftragId, iResult, gesamt);
                }
            }
        }

        /// <summary>
        /// Ermittelt die zu verarbeitenden Dateien
        /// </summary>
        /// <param name="p">p, Parameter</param>
        private ArrayList getUploadFiles(UploadParameter p)
        {
            // Builds the list of files to send; files the filters reject are logged or skipped,
            // and only accepted ones are returned.
            ArrayList list = new ArrayList();

            FileInfo[] files = null;
            DirectoryInfo info = new DirectoryInfo(p.directory);

            // When p.directory does not exist, p.fileName becomes the only candidate, and no
            // sorting takes place.
            if (info.Exists)
            {
                files = info.GetFiles();
                
                IComparer compareFileByDate = null;

                if (p.JobXml == Constanten.JOBXML_ERECHNUNG)
                    compareFileByDate = new CompareFileByExtension();
                else
                    compareFileByDate = new CompareFileByDate();

                // E-invoice jobs are ordered with CompareFileByExtension, every other job type
                // with CompareFileByDate.
                Array.Sort(files, compareFileByDate);
            }
            else
            {
                files = new FileInfo[1];
                FileInfo fInfo = new FileInfo(p.fileName);
                files[0] = fInfo;
            }

            // Same conversion of the monitoring size from kilobytes to bytes as in
            // DoFileUploadWorker.
            string regBigFile = FileUtilities.readUeberwachungsGroesse() + "000";
            long size = Convert.ToInt64(regBigFile);

            foreach (FileInfo f in files)
            {
                // A missing file throws CantReadTranferFolderException and ends the whole listing,
                // not just the handling of that one file.
                if (f.Exists)
                {
                    // Accepted are files that FileUtilities.isIxvoroFile approves for this job type,
                    // unless they exceed the monitoring size while the check is on; zip files are
                    // exempt, with the comparison made in upper case here.
                    if (FileUtilities.isIxvoroFile(f, p.JobXml))
                    {
                        if (p.checkBigFiles && f.Length > size && f.Extension.ToUpper() != ".ZIP")
                        {
                            string txt = "Folgende Datei ist aufgrund der Größe für den Upload vom Benutzer(" + p.berater + " | " + p.mandant + ") abgelehnt worden: " + f.Name;

                            logging.Log(LevTypes.Nd, txt);
                            ProtokollSingleton.getInstance().putEntry(p.berater, p.mandant, p.AuftragId, "Dateiname: " + f.Name + ", Dateigröße: " + f.Length + " Byte wurde nicht hochgeladen, da die Überwachungsgröße von " + FileUtilities.readUeberwachungsGroesse() + " KB überschritten ist");
                        }
                        else
                            list.Add(f);
                    }
                    else if (FileUtilities.isLogbuchFile(f))
                    {
                        //Nicht erlaubte Nachfolger der Datei übertragung abhängigen Datei
                        ProtokollSingleton.getInstance().putEntry(p.berater, p.mandant, p.AuftragId, MessageIDs.IoWrongFormat + " Die Datei: " + f.Name + " wurde nicht übernommen. ");

                        // The three delivered DOKORG files only get a protocol entry; any other
                        // file matched by isLogbuchFile also triggers a message box. Files that
                        // pass neither test are skipped without notice.
                        if (!f.Name.ToLower().Equals(Constanten.DOKORG_indexHTML) && !f.Name.ToLower().Equals(Constanten.DOKORG_indexXSLT) && !f.Name.ToLower().Equals(Constanten.DOKORG_inhaltHTML))
                        {
                            MessageSingleton.getInstance().ShowErrorBox(Constanten.MESSAGE_ID_HINWEIS_FORMAL_WRONG, null, MessageIDs.IoWrongFormat + " Die Datei: " + f.Name + " wurde nicht übernommen. ", true, true);
                        }
                    }
                }
                else
                {
                    throw new CantReadTranferFolderException(null, MessageIDs.IoNoDir + f.FullName);
                }
            }
            return list;
        }

        /// <summary>
        /// Übergabe eine einzelnen Datei
        /// </summary>
        /// <param name="param">param, Parameter</param>
        /// <param name="anwendung">anwendung, Anwendung</param>
        private int DoFileUpload(UploadParameter param, string anwendung)
        {
            // result starts at -1 and is set to 0 before each pre-check exception, so the caller
            // can tell a refused file (0) from a failed send (-1).
            int result = -1;

            string strFileName = param.fileName;

            try
            {
                FileInfo file = new System.IO.FileInfo(strFileName);
                string extension = FileUtilities.getFileExtension(strFileName);

                // The format check applies only to job type 0; for other job types the file
                // selection in getUploadFiles has already applied isIxvoroFile.
                if (param.JobXml == 0 && !FileUtilities.isIxvoroFile(file, param.JobXml))
                {
                    result = 0;
                    throw new IXVOROHttpException(Constanten.MESSAGE_ID_HINWEIS_FORMAL_WRONG, MessageIDs.IoWrongFormat + " Datei: '" + strFileName + "'");
                }

                long fileSize = file.Length;

                // Pre-checks in order: empty file, size above MAX_FILE_SIZE for anything but zip,
                // then an existing semaphore. Each one raises a IXVOROHttpException that the handler
                // below turns into a protocol entry and a message box.
                if (fileSize == 0)
                {
                    result = 0;
                    throw new IXVOROHttpException(Constanten.MESSAGE_ID_HINWEIS_FORMAL_WRONG, MessageIDs.FileNullByte + " Datei: '" + strFileName + "'");
                }
                else if (!"zip".Equals(extension) && fileSize > MAX_FILE_SIZE) //Ausnahme: zip-Dateien dürfen größer als 20MB sein!
                {
                    result = 0;
                    throw new IXVOROHttpException(Constanten.MESSAGE_ID_HINWEIS_FORMAL_WRONG, MessageIDs.FileToBig + " Datei: '" + strFileName + "' (" + IxvoroToolSingleton.getInstance().ByteToReadableFormat(fileSize,"0") + ")");
                }
                else if (FileUtilities.existSemaphore(strFileName)) //wenn sich gerade noch eine baleiche Datei noch in der Verarbeitung ist
                {
                    // A file already marked by a semaphore is refused with 0 instead of being sent
                    // a second time.
                    result = 0;
                    throw new IXVOROHttpException(MessageIDs.FileIsSending + "\"" + strFileName + "\"");
                }

                // The semaphore is created only after all pre-checks pass; the finally block at
                // the end removes it again.
                FileUtilities.createSemaphore(strFileName);

                string extension2 = param.fileName.Substring(param.fileName.Length - 4);

                //Überwachungsgröße -Hinweis
                if (Convert.ToInt64(file.Length) > Convert.ToInt64(FileUtilities.readUeberwachungsGroesse() + "000") && extension2.ToLower() != ".zip")
                {
                    // With checkBigFiles set, both callers have already held back most non-zip
                    // files above the monitoring size, so this entry mostly appears when the check
                    // was off and the file is sent anyway.
                    ProtokollSingleton.getInstance().putEntry(param.berater, param.mandant, param.AuftragId, "Dateiname: " + file.Name + ", Dateigröße: " + file.Length + " Byte wurde trotz Überschreitung der Überwachungsgröße von " + FileUtilities.readUeberwachungsGroesse() + " KB übertragen, da die Sicherheitsmeldung bestätigt wurde");
                }

                // SendFile receives the progress callback, the running index and the total count,
                // so it can update the progress display during the transfer.
                string RetStr = httptransfer.SendFile(param.berater, param.mandant, strFileName, param.belegtyp, param.belegtypSollHaben, param.belegtypDebKred, param.strBezeichnis, param.strBelegNummer, param.strBelegDatum, param.strBetrag, param.strWKZ, param.strNotiz, param.strRegisterID, param.JobXml, param.detJobXml, param.bProgress, param.progress, param.index, param.count);

                logging.Log(LevTypes.Nd, "==>" + RetStr);

                // A reply that does not start with "IXVORO" is saved as Error.htm in the log
                // directory and reported as IoRequestNotReached; result stays -1.
                if (!RetStr.StartsWith(@"IXVORO"))
                {
                    IMyComponent comp = (IMyComponent)MyServiceProvider.getInstance().GetService(typeof(IMyComponent));
                    string sFile = comp.getLogDir() + @"Error.htm";
                    IxvoroToolSingleton.getInstance().SaveToHardDisk(sFile, StringUtils.StrToByteArray(RetStr));
                    throw new IXVOROHttpException(MessageIDs.IoRequestNotReached);
                }

                // A reply with fewer than two fields, or a non-numeric error field, throws here
                // and is reported by the generic handler below, with result still -1.
                string[] sResult = RetStr.Split(';');
                int iErrorNr = int.Parse(sResult[this.RESPONSE_INDEX_ERRORNR]);

                if (iErrorNr == 0)
                {
                    result = int.Parse(sResult[this.RESPONSE_INDEX_ANZVERARBDOK]);

                    // On success the data-centre text is optional; SaveResponse records it as
                    // errors when no document was processed and as plain entries otherwise.
                    if (sResult.Length > this.RESPONSE_INDEX_RZINFO)
                    {
                        if (result == 0)
                            this.SaveResponse(param, sResult[this.RESPONSE_INDEX_RZINFO], true);
                        else
                            this.SaveResponse(param, sResult[this.RESPONSE_INDEX_RZINFO], false);
                    }

                    // Only an upload that produced at least one document deletes or moves the
                    // source and calls deleteBearbeitenFile; a count of 0 leaves both in place.
                    if (result > 0)
                    {
                        if (m_todoWithQuelle == Constanten.QUELLFILE_LOESCHEN)
                        {
                            FileUtilities.DeleteFromHardDisk(strFileName);
                            FileUtilities.deleteBearbeitenFile(strFileName);
                        }
                        else if (m_todoWithQuelle == Constanten.QUELLFILE_VERSCHIEBEN)
                        {
                            if (Directory.Exists(m_moveZielPfad))
                            {
                                // Same naming scheme for the moved file as in the timeout branch
                                // of DoFileUploadWorker.
                                string targetFile = "_" + FileUtilities.AdjustPath(param.dateNow.ToShortDateString() + "_" + param.dateNow.ToLongTimeString());

                                string SaveFile = strFileName;
                                FileUtilities.MoveFile(SaveFile, m_moveZielPfad + "\\" + param.berater + "_" + param.mandant + "_" + (param.belegtyp).Replace(" ", "") + targetFile);

                                FileUtilities.deleteBearbeitenFile(strFileName);
                            }
                            else
                            {
                                throw new CantReadTranferFolderException(MessageIDs.NoAccessSaveDir + m_moveZielPfad);
                            }
                        }
                    }
                }
                else//Datei ist wegen eines Formalienfehlers abgelehnt worden
                {
                    // On a rejection result stays -1, and every line of the reply text goes to the
                    // protocol as an error. Field 5 must exist here, otherwise the generic handler
                    // reports the IndexOutOfRangeException; text starting with "RZ" raises
                    // RZAccessException.
                    SaveResponse(param, sResult[this.RESPONSE_INDEX_RZINFO], true);

                    if (sResult[this.RESPONSE_INDEX_RZINFO].StartsWith("RZ"))
                        throw new RZAccessException();
                }
            }
            catch (IXVOROCancelProgress bce)
            {
                // A user cancel is only logged and shown as "Abbruch" in the status view; there is
                // no protocol entry or message box, and result stays -1.
                logging.Log(LevTypes.high, " DoFileUpload() ", bce);
                if (this.listview != null)
                {
                    listview.UploadUpdating(param.AuftragId, "Abbruch");
                }
            }
            catch (RZAccessException rze)
            {
                logging.Log(LevTypes.high, " DoFileUpload() ", rze);

                if (this.listview != null)
                {
                    this.listview.UploadUpdating(param.AuftragId, "Fehler");
                }

                // Rethrown after the status view is updated, so it leaves DoFileUpload.
                // BatchUploadForOneDir does not catch it, which ends the whole folder job in the
                // generic handler of DoDirectoryUploadWithSubDir, whereas DoFileUploadWorker
                // catches and logs it.
                throw rze;
            }
            catch (IXVOROHttpException be)
            {
                logging.Log(LevTypes.high, " DoUploadIXVOROFile().IXVOROHttpException: ", be);

                // Handles the pre-check refusals and the failed request alike: the protocol entry
                // carries the exception's error number, or 897 when it has none.
                if (be.getErrorNr() != 0)
                    ProtokollSingleton.getInstance().putErrorEntry((int)be.getErrorNr(), param.berater, param.mandant, param.AuftragId, be.Message);
                else
                    ProtokollSingleton.getInstance().putErrorEntry(897, param.berater, param.mandant, param.AuftragId, be.Message);

                // Without param.bMessage, formal errors are shown under their own message id and
                // everything else under MESSAGE_ID_ERROR_IN_UEBERWACHUNG, both pointing the user
                // to the protocol.
                if (param.bMessage)
                {
                    MessageSingleton.getInstance().ShowErrorBox(be.Message);
                }
                else
                {
                    if (be.getErrorNr() == Constanten.MESSAGE_ID_HINWEIS_FORMAL_WRONG)
                        MessageSingleton.getInstance().ShowErrorBox(be.getErrorNr(), null, be.Message + "\nUnter \"Protokoll anzeigen\" finden Sie weitere Informationen.", true, true);
                    else
                        MessageSingleton.getInstance().ShowErrorBox(Constanten.MESSAGE_ID_ERROR_IN_UEBERWACHUNG, null, be.Message + "\nUnter \"Protokoll anzeigen\" finden Sie weitere Informationen.", true, true);
                }

                if (this.listview != null)
                {
                    this.listview.UploadUpdating(param.AuftragId, "Fehler");
                }
            }
            catch (Exception e)
            {
                // Any other failure is recorded with 897 and the exception text; result keeps
                // whatever value it had when the exception was thrown.
                logging.Log(LevTypes.high, " DoUploadIXVOROFile()Exception: ", e);
                ProtokollSingleton.getInstance().putErrorEntry(897, param.berater, param.mandant, param.AuftragId, e.Message);

                if (param.bMessage)
                {
                    MessageSingleton.getInstance().ShowErrorBox(e.Message);
                }
                else
                    MessageSingleton.getInstance().ShowErrorBox(Constanten.MESSAGE_ID_ERROR_IN_UEBERWACHUNG, null, e.Message + "\nUnter \"Protokoll anzeigen\" finden Sie weitere Informationen.", true, true);

                if (this.listview != null)
                {
                    this.listview.UploadUpdating(param.AuftragId, "Fehler");
                }
            }
            finally
            {
                FileUtilities.deleteSemaphore(strFileName);
            }
            return result;
        }

        /// <summary>
        /// Übergabe des Ergebnisses in das Protokoll
        /// </summary>
        /// <param name="param">param, Parameter</param>
        /// <param name="strValue">strValue, strValue</param>
        /// <param name="bError">bError, Fehler</param>
        private void SaveResponse(UploadParameter param, string strValue, bool bError)
        {
            // The data-centre text uses "<br>" as its line break; it is mapped to '°' and split,
            // so each line becomes its own protocol entry. A '°' already present in the text
            // splits it as well.
            string strPattern = StringUtils.Replace(strValue, "<br>", "°", true, StringComparison.CurrentCulture);

            string[] errors = strPattern.Split('°');
            // Error entries within one call are numbered 900, 901 and so on.
            int err = 900;

            StringBuilder sb = new StringBuilder();

            foreach (string s in errors)
            {
                // Example: "Fehler A<br>Info B" with bError false logs "Fehler A" as error 900 and
                // "Info B" as a plain entry, and the box shows "Fehler A". With bError true both
                // lines become errors 900 and 901, and the box shows "Fehler AInfo B", because the
                // lines are appended without a separator.
                if (bError || s.StartsWith("Fehler"))
                {
                    //Protokollieren
                    ProtokollSingleton.getInstance().putErrorEntry(err++, param.berater, param.mandant, param.AuftragId, s);
                    sb.Append(s);
                }
                else
                {
                    ProtokollSingleton.getInstance().putEntry(param.berater, param.mandant, param.AuftragId, s);
                }
            }

            // The message box appears only when the error lines together contain at least one
            // character.
            if (sb.Length > 0)
                //Anzeigen
                MessageSingleton.getInstance().ShowErrorBox(Constanten.MESSAGE_ID_HINWEIS_DATEN_SENDEN, null, sb.ToString(), true, true);
        }
    }
}

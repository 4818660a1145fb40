/*
 * Starts uploads of receipts from a single file, a directory, a DokOrg source or a watched path.
 * Each upload is tagged with Herkunft, Berater, Mandant, Auftrag ID and Belegtyp details,
 * including the Soll/Haben and Deb/Kred values. isTransfering reports whether a transfer is in
 * progress.
 */
using System;

namespace TORDEREL.IXVORO.Contracts
{
    public interface IUpload
    {

        /// <summary>
        /// Takes an int code for source files, a target path for moves and a flag about scanning.
        /// </summary>
        void toDoWithQuellDateien(int todoWithQuelle, string moveZiel, bool bIsScanningDa);
		bool isTransfering();

        //Single File Dateiupload
        int StartFileUpload(String strHerkunft, String strFileName, String strBerater, String strMandant, String strAuftragID, String strBelegTyp, string belegTypSollHaben, string belegTypDebKred, String strBezeichnis, String strBelegNummer, String strBelegDatum, String strBetrag, String strWKZ, String strNotiz, String strRegisterID, int iAktIndex, int iGesamtAnzahl);
		/// <summary>
		/// Unlike the first overload, this one drops the Bezeichnis, Nummer, Datum, Betrag, WKZ,
		/// Notiz and Register fields and takes a DateTime instead.
		/// </summary>
		int StartFileUpload(String strHerkunft, String strFileName, String strBerater, String strMandant, String strAuftragID, String strBelegTyp, string belegTypSollHaben, string belegTypDebKred, int iAktIndex, int iGesamtAnzahl, DateTime d);


        //Verzeichnis-Auftragsimport
        bool StartDirUpload(string strHerkunft, string stPfad, string modus, String strBerater, String strMandant, String strAuftragId, String strBelegTyp, string belegTypSollHaben, string belegTypDebKred, int jobXml, int detJobXML, int index, int anzBelege, bool checkbigFiles);
		bool StartDokOrgUpload(string strHerkunft, string strPfad, String strBerater, String strMandant, String strAuftragId, String strBelegTyp, string belegTypSollHaben, string belegTypDebKred);
        /// <summary>
        /// Unlike StartDirUpload, the watcher variant also takes a file name and a DateTime, but no
        /// mode string.
        /// </summary>
        bool StartUploadWatcher(string strHerkunft, string strPfad, string strFileName, String strBerater, String strMandant, String strAuftragID, String strBelegTyp, string belegTypSollHaben, string belegTypDebKred, int jobxml, int detJobXML, int aktIndex, int gesamtAnzahl, DateTime dateTimeNow, bool checkForBigFiles);

    }
}

/*
 * Collects application-wide constants: help topic numbers, library and executable names, registry
 * value names, link and task texts, data file names, message ids, list column indexes and status
 * codes. It also holds two pairs of converters between job-type numbers and their display texts.
 * The converters read the JOBXML_* and ERECHNUNG_* static fields at call time, so the fields and
 * the converters must stay in step. The text each str... method returns is exactly the text its
 * b... partner maps back to the same number. The nested BigFilesEventArgs carries one file with
 * its Berater, Mandant, AuftragsID and size for an event.
 */
using System;
using System.Windows.Forms;

namespace TORDEREL.IXVORO.Contracts
{
    /// <summary>
    /// Definiert verschiedene App-globale Konstanten.
    /// </summary>
    public class Constanten
    {
        // Link - HELP bitte in TORDEREL.IXVORO.Contracts.Constanten UND in TORDEREL.IXVORO.Logging.Logging in der entsprechenden Konstante halten !
        public const int HELP_SCANMOD_INT_LEISTUNG_TOOL = 1;
        /// <summary>
        /// These are const, so their values are compiled into every assembly that uses them. A
        /// change takes effect there only after that assembly is rebuilt, unlike the static fields
        /// further down.
        /// </summary>
        public const int HELP_SCANMOD_INT_VORAUSSETZUNG = 2;
        public const int HELP_SCANMOD_INT_SETUP = 3;
        public const int HELP_SCANMOD_INT_SCANSZENARIEN = 4;
        public const int HELP_SCANMOD_INT_AUFRUF_SCANKOMPONENTE = 5;
        public const int HELP_SCANMOD_INT_SCANDIALOG = 6;
        public const int HELP_SCANMOD_INT_DATEIEN_IMPORTIEREN = 7;
        public const int HELP_SCANMOD_INT_DOKUMENTKORB = 8;
        public const int HELP_SCANMOD_INT_EXTRAS = 9;
        public const int HELP_SCANMOD_INT_SCANHILFE = 10;
        public const int HELP_SCANMOD_INT_IMPRESSUM = 11;
        public const int HELP_SCANMOD_INT_SENDEN = 12;
        
        /// <summary>
        /// The BELTRANS numbers restart at 1 and overlap the SCANMOD numbers, so an int alone does
        /// not say which help set it belongs to; for example, 5 is AUFRUF_SCANKOMPONENTE in one set
        /// and DATEIEN_UEBERTRAGEN in the other.
        /// </summary>
        public const int HELP_BELTRANS_INT_LEISTUNG_TOOL = 1;
        public const int HELP_BELTRANS_INT_VORAUSSETZUNG = 2;
        public const int HELP_BELTRANS_INT_SETUP = 3;
        public const int HELP_BELTRANS_INT_VERZEICHNISSE = 4;
        public const int HELP_BELTRANS_INT_DATEIEN_UEBERTRAGEN = 5;
        public const int HELP_BELTRANS_INT_EXTRAS = 6;
        public const int HELP_BELTRANS_INT_HILFE = 7;
        public const int HELP_BELTRANS_INT_IMPRESSUM = 8;
        public const int HELP_BELTRANS_INT_DATEIEN_IMPORTIEREN = 9;
        public const int HELP_BELTRANS_INT_NEUERUNGEN = 10;
        public const int HELP_BELTRANS_INT_RECHNUNGSDATENSCHNITTSTELLE = 11;


        // Dllnamen
        public const string DLLNAME_BATCHPLOADSTARTER = "TORDEREL.IXVORO.BatchUploadStarter.dll";
        public const string DLLNAME_SYSTEMINFO = "TORDEREL.IXVORO.SystemInfo.dll";
        public const string DLLNAME_CONTRACTS = "TORDEREL.IXVORO.Contracts.dll";
        public const string DLLNAME_ENVIRONMENT = "TORDEREL.IXVORO.Environments.dll";
        public const string DLLNAME_HTTP = "TORDEREL.IXVORO.Http.dll";
        public const string DLLNAME_LOGGING = "TORDEREL.IXVORO.Logging.dll";
        public const string DLLNAME_TASKSCHEDULER = "TORDEREL.IXVORO.TaskScheduler.dll";
        public const string DLLNAME_MESSAGEBOXEX = "TORDEREL.IXVORO.MessageBoxExLib.dll";
        public const string DLLNAME_BASE = "TORDEREL.IXVORO.Common.dll";
        public const string DLLNAME_DMS_SCANNING = "TORDEREL.DMS.Scanning.dll";

        // Registry
        public const string REGISTRY_ANWENDUNG_BELEGE_BEARBEITEN = "IXVORO_BelegeBearbeiten";
        public const string REGISTRY_ANWENDUNG_BELEGE_BEARBEITEN_PARAM = "IXVORO_BelegeBearbeitenParmeter";
        /// <summary>
        /// These strings contain no hive or key path, so the caller supplies the location they are
        /// read under.
        /// </summary>
        public const string REGISTRY_ANWENDUNG = "IXVORO_BelegTransfer";
        public const string REGISTRY_PROGRAMM_KEY = "Anwendung";
        public const string REGISTRY_PROGRAMMPFAD_KEY = "ProgPfad";
        /// <summary>
        /// Ends with a backslash, so appending a file name gives a path such as thumb\a.jpg.
        /// </summary>
        public const string THUMBPFAD = "thumb\\";
        public const string REGISTRY_LISTDATA_KEY = "Verzeichnisliste";
        public const string REGISTRY_LISTDATAFIX_KEY = "FixPfadAnteil";
        public const string REGISTRY_LISTDATAFILENAME_KEY = "ListDatei";
        public const string REGISTRY_PRODUCTCODE_KEY = "ProductCode";
        public const string REGISTRY_UPGRATECODE_KEY = "UpgrateCode";
        public const string REGISTRY_UPGRATEVERSION_KEY = "UpgrateVersion";
        public const string REGISTRY_INSTALLPFAD_KEY = "InstallPfad";

        public const string REGISTRY_VERSION_KEY = "Version";
        /// <summary>
        /// LINK_TEXT, LINK_TEXT_MIT_VERSION, LINK_TEXT_SCANMODUL_MIT_VERSION and INSTALL_TEXT
        /// repeat the same version as literals rather than building on REGISTRY_VERSION, so
        /// changing the version means editing each of them.
        /// </summary>
        public const string REGISTRY_VERSION = "V.3.2";

        // Link Eintraege
        // StartMenu
        public const string LINK_TEXT_UEBERWACHUNG = "Verzeichnisüberwachung für die Belegverwaltung online";
        public const string LINK_TEXT = "Belegtransfer V.3.2 in die Belegverwaltung online";
        public const string LINK_TEXT_MIT_VERSION = "Belegtransfer V.3.2";
        public const string LINK_EXE = "TORDEREL.IXVORO.BelegTransfer.exe";

        // Link Eintraege
        // StartMenu
        public const string LINK_SCAN_EXE = "TORDEREL.IXVORO.Scan.exe";
        public const string LINK_TEXT_SCANMODUL_MIT_VERSION = "TORDEREL Scan-Modul V.3.2";

        public const string LINK_TEXT_TERMINPLANER = "Termine verwalten für die Belegverwaltung online";


        // Task Eintraege
        public const string TASK_NAME_SENDEN = "Belegtransfer - Sendetermine verwalten";
        public const string TASK_NAME_BELEGTYP = "Belegtransfer - Belegtypen aktualisieren";


        public const string LINK_ICON_TASK = "TORDEREL.IXVORO.Task.exe";
        public const string LINK_ICON_GETPROXY = "GetProxy11.exe";
        public const string LINK_ICON_LOGGING = "TORDEREL.IXVORO.Logging.dll";

        // DeInstall
        public const string INSTALL_TEXT = "Belegtransfer V.3.2 entfernen";
        public const string INSTALL_EXE = "TORDEREL.IXVORO.Install.exe";

        // Belegerwaltung
        public const string INSTALL_BELEGE_EXE = "TORDEREL.IXVORO.Belege.exe";

        /// <summary>
        /// Same file name as DLLNAME_DMS_SCANNING.
        /// </summary>
        public const string INSTALL_BELEGE_SCANNING = "TORDEREL.DMS.Scanning.dll";

        // Kontextmenü
        public const string FileType = "Directory";
        public const string KeyName = "IXVORO Context Menu";
        public const string MenuText = "Belegtransfer in die Belegverwaltung online";

        /// <summary>
        /// From here on the values are static fields, not const: they are read at run time, any
        /// code can reassign them, and every reader then sees the new value.
        /// </summary>
        public static string LISTEDATA = "ListData2.xml";
        /// <summary>
        /// Starts and ends with a backslash, so LISTEDATAFIX + LISTEDATA gives a path ending in
        /// \DATA\ListData2.xml that still needs a drive or root in front.
        /// </summary>
        public static string LISTEDATAFIX = "\\TORDEREL\\DATEN\\Belegtransfer\\DATA\\";
        public static string LISTESETTINGS = "ListViewSettings2.conf";
        public static string EINSTELLUNGSDATA = "Einstellungen.xml";
        public static string PROXYFILE = "Proxy.xml";
        public static string EXTENDEDEINSTELLUNGENDATA = "ExtendedEinstellungen.xml";

        public static string MESSAGE_RESPONSE_FILE = "MessagesResponse.xml";

        /// <summary>
        /// uint, the type of the id parameter of IMessageBoxEx.ShowMessageBox.
        /// </summary>
        public static uint MESSAGE_ID_UEBERWACHUNG = 1;
        public static uint MESSAGE_ID_ERROR_IN_UEBERWACHUNG = 2;
        public static uint MESSAGE_ID_HINWEIS_DATEN_SENDEN = 3;
        public static uint MESSAGE_ID_ABFRAGE_AUTH_DATEN_SENDEN = 4;
        public static uint MESSAGE_ID_HINWEIS_FORMAL_WRONG = 5;
        public static uint MESSAGE_ID_ABFRAGE_BELEGE_ZU_GROSS_ZUM_SENDEN = 6;
        public static uint MESSAGE_ID_HINWEIS_SENDEAUFTRAG_NOT_FNISHED = 7;
        public static uint MESSAGE_ID_HINWEIS_SENDEAUFTRAG_FINISHED = 8;
        public static uint MESSAGE_ID_HINWEIS_GROSSE_DATEIEN = 9;
        public static uint MESSAGE_ID_HINWEIS_SICHERER_PFAD = 10;

        public static string XML_PROTFILE_NAME = "_protokoll2.xml";

        /// <summary>
        /// Column positions in the job list, numbered in the same order as ListViewRow's fields
        /// after select; index 0 is not assigned here.
        /// </summary>
        public static int INDEX_BERATER = 1;
        public static int INDEX_MANDANT = 2;
        public static int INDEX_JOB_VER_DET = 3;
        public static int INDEX_VERZEICHNIS = 4;
        public static int INDEX_KATEGORIE = 5;
        public static int INDEX_AUFTRAG = 6;
        public static int INDEX_JOB_VERARBEITUNG  = 7;
        public static int INDEX_STATUS = 8;

        public static string LEERZEILEN_TEXT = "**** Sendeumfang ****";
        public static string LEERZEILEN_UEBERWACHUNG_START = "Überwachung gestartet!";
        public static string LEERZEILEN_UEBERWACHUNG_END = "Überwachung beendet!";

        public static int MAX_PROT_EINTRAEGE = 500;

        public static int STATUS_OK = 0;
        public static int STATUS_FEHLER = 1;
        public static int STATUS_HINWEIS = 2;
        public static int STATUS_ABBRUCH = 3;

        /// <summary>
        /// Maps a job-type number to its display text. 1 (JOBXML_RDS_DMS) gives the DMS interface
        /// text, 2 (JOBXML_ERECHNUNG) gives "eRechnung", and every other number, including 0, gives
        /// "Standard".
        /// </summary>
        public static string strOFLJobXml(int bxml)
        {            
            if (bxml == Constanten.JOBXML_RDS_DMS)
                return "TORDEREL DMS/DokOrg/Rechnungsdatenschnittstelle";
            else
                if (bxml == Constanten.JOBXML_ERECHNUNG)
                    return "eRechnung";
                else
                    return "Standard";
        }

        /// <summary>
        /// Inverse of strOFLJobXml. The DMS text must match exactly, while any text that merely
        /// contains "eRechnung" returns 2, so "eRechnung Signatur prüfen" also maps to 2.
        /// Everything else, including "Standard", returns 0. The comparison is case-sensitive, and
        /// a null argument throws NullReferenceException.
        /// </summary>
        public static int bJobXml(string bxml)
        {
            if (bxml.Equals("TORDEREL DMS/DokOrg/Rechnungsdatenschnittstelle"))
                return Constanten.JOBXML_RDS_DMS;
            else
                if (bxml.Contains("eRechnung"))
                    return Constanten.JOBXML_ERECHNUNG;
                else
                    return 0;
        }

        /// <summary>
        /// Maps a detailed job mode to its text: 1 gives the DMS text and 3 to 6 give the four
        /// eRechnung signature texts, while 0, 2 and any other value give "Standard".
        /// </summary>
        public static string strOFLJobXmlDet(int mode)
        {
            if (mode == Constanten.JOBXML_RDS_DMS)
                return "TORDEREL DMS/DokOrg/Rechnungsdatenschnittstelle";
            else
                if (mode == Constanten.ERECHNUNG_RE_SIG_PRUEF)
                    return "eRechnung Signatur prüfen";
                else
                    if (mode == Constanten.ERECHNUNG_RA_SIG_PRUEF)
                        return "eRechnung Signatur prüfen (Rechnungsausgang)";
                    else
                        if (mode == Constanten.ERECHNUNG_RA_SIG_ERST)
                            return "eRechnung Signatur erstellen";
                        else
                            if (mode == Constanten.ERECHNUNG_RA_SIG_ERST_STB)
                                return "eRechnung(RA) Signatur erstellen (Stb)";
                            else
                                return "Standard";
        }

        /// <summary>
        /// Inverse of strOFLJobXmlDet, using exact, case-sensitive matches. For example, "eRechnung
        /// Signatur erstellen" returns 5, and "Standard" or any unknown text returns 0. A null
        /// argument throws NullReferenceException.
        /// </summary>
        public static int bOFLJobXmlDet(string mode)
        {
            if (mode.Equals("TORDEREL DMS/DokOrg/Rechnungsdatenschnittstelle"))
                return Constanten.JOBXML_RDS_DMS;
            else
                if (mode.Equals("eRechnung Signatur prüfen"))
                    return Constanten.ERECHNUNG_RE_SIG_PRUEF;
                else
                    if (mode.Equals("eRechnung Signatur prüfen (Rechnungsausgang)"))
                        return Constanten.ERECHNUNG_RA_SIG_PRUEF;
                    else
                        if (mode.Equals("eRechnung Signatur erstellen"))
                            return Constanten.ERECHNUNG_RA_SIG_ERST;
                        else
                            if (mode.Equals("eRechnung(RA) Signatur erstellen (Stb)"))
                                return Constanten.ERECHNUNG_RA_SIG_ERST_STB;
                            else
                                return 0;
        }

        /// <summary>
        /// Nested inside Constanten, so it is referenced as Constanten.BigFilesEventArgs. FileSize
        /// is text rather than a number, so the handler gets it in whatever format the raiser
        /// chose.
        /// </summary>
        public class BigFilesEventArgs : EventArgs
        {
            public string Berater { get; set; }
            public string Mandant { get; set; }
            public string AuftragsID { get; set; }
            public string FileName { get; set; }
            public string FileSize { get; set; }
            public bool UserInteraction { get; set; }
        }

        /// <summary>
        /// Both include the leading dot, so they append straight to a base name.
        /// </summary>
        public static string SES_SPERR_EXTENTION = ".ses";
        public static string SET_SPERR_EXTENTION = ".set";
        public static string JOBXMLFILE = "job.xml";
        public static string DOKORG_indexXSLT = "_index.xslt";
        public static string DOKORG_indexHTML = "_index.html";
        public static string DOKORG_inhaltHTML = "_inhalt.html";

        // Erweiterung
        public static int JOBXML_RDS_DMS = 1;
        public static int JOBXML_ERECHNUNG = 2;

        public static int ERECHNUNG_RE_SIG_PRUEF = 3;
        public static int ERECHNUNG_RA_SIG_PRUEF = 4;
        public static int ERECHNUNG_RA_SIG_ERST = 5;
        // 9985 eRechnung Stb
        public static int ERECHNUNG_RA_SIG_ERST_STB = 6;

        /// <summary>
        /// <para>TORDEREL.IXVORO.Contracs.Constanten.QUELLFILE_LOESCHEN</para>
        /// <para>&#160;</para>
        /// Die bearbeiteten Dateien im Quellpfad nach dem Bearbeiten löschen.
        /// </summary>
        public static int QUELLFILE_LOESCHEN = 0;

        /// <summary>
        /// <para>TORDEREL.IXVORO.Contracs.Constanten.QUELLFILE_VERSCHIEBEN</para>
        /// <para>&#160;</para>
        /// Die bearbeiteten Dateien im Quellpfad nach dem Bearbeiten im konfigurierten Auftrags- 
        /// und Stapelverzeichnis speichern.
        /// </summary>
        public static int QUELLFILE_VERSCHIEBEN = 1;
    }
}

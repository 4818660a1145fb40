/*
 * Holds the fixed German texts shown to users for I/O, transfer, certificate and scheduler errors.
 * Each read-only static property returns a literal that starts with a "#…F:" code. There is no
 * state and no lookup, and the private constructor means the class is only used statically. Some
 * texts end in ": " so that a path or file name can be appended.
 */
using System;


namespace TORDEREL.IXVORO
{
    /// <summary>
    /// enthält die versch ider Fehlermeldungen 
    /// </summary>
    public class MessageIDs
    {
        /// <summary>
        /// ungebekannter Fehler
        /// </summary>        
        public static string IoUnknownError
        {
            // Every getter returns a string literal, so repeated reads give the same interned
            // instance.
            get
            {
                return "#0001F: unbeannter Fehler!";
            }
        }

        /// <summary>
        /// Zertifikat nicht vorhanden
        /// </summary>        
        public static string IoNoCertificate
        {
            get
            {
                // Shown when an action needs a certificate from the SmartCard; the text asks for
                // the correct PIN.
                return "#0002F: Für diese Aktion wird die SmartCard benötigt. Achten Sie bitte darauf, dass das Smartcard-Symbol in der Icon-Leiste grün ist und geben Sie die korrekte PIN ein!";
            }
        }

        /// <summary>
        /// Anwendung konnte nicht erreicht werden
        /// </summary>       
        public static string IoRequestNotReached
        {
            get
            {
                return "#0003F: Die Anwendung konnte nicht erreicht werden!";
            }
        }

        /// <summary>
        /// Die Aktion benötigt lange            
        /// </summary>
        public static string IoRequestMultipartResponse
        {
            get
            {
                // Suggests choosing the option "neue Vorläufe" on the next transfer, so this text
                // is meant for a slow data-centre response rather than a failed one.
                return "#0004F: Die Verarbeitung im Rechenzentrum dauert zu lange. Bitte kontrollieren Sie in der Belegverwaltung online, ob Ihre Daten vollständig übernommen wurden. Bei der nächsten Übertragung wählen Sie dann die Option \"neue Vorläufe\" aus. Sollte diese Meldung wiederholt vorkommen, rufen Sie bitte die Torderel in Nürnberg an!";
            }
        }

        /// <summary>
        /// Fehler bei der Proxy Kommunikation
        /// </summary>        
        public static string IoRequestProxyAuthorisation
        {
            get
            {
                return "#0005F: Die Verbindung erfordert eine Authentifizierung. Bitte setzen Sie sich mit der Torderel in Nürnberg in Verbindung!";
            }
        }

        /// <summary>
        /// keine Ixvoro Files "gefunden"
        /// </summary>
        public static string IoNoIXVOROFiles
        {
            get
            {
                // Points the user to the log for details, so callers showing this are expected to
                // have logged the reason first.
                return "#0006F: In diesem Verzeichnis wurden keine Belege für die Belegverwaltung online gefunden! Im Protokoll finden Sie nähere Informationen.";
            }
        }

        /// <summary>
        /// Format nicht unterstützt
        /// </summary>
        public static string IoWrongFormat
        {
            get
            {
                return "#0007F: Das Format der Datei wird nicht unterstützt!";
            }
        }
        /// <summary>
        /// fehler beim speichern einer Datei;
        /// </summary>
        public static string IoWriteFile
        {
            get
            {
                return "#0008F: Fehler beim Speichern der Datei!";
            }
        }
        /// <summary>
        /// Fehler beim löschen einer Datei
        /// </summary>
        public static string IoDeleteFile
        {
            get
            {
                return "#0009F: Fehler beim Löschen der Datei!";
            }
        }
        /// <summary>
        /// Fehler beim Verschieben einer Datei
        /// </summary>
        public static string IoMoveFile
        {
            get
            {
                // From here on, codes use five digits, for example "#00010F", so the codes do not
                // all have the same width.
                return "#00010F: Fehler beim Verschieben der Datei!";
            }
        }
        /// <summary>
        /// Fehler beim laden einer Datei
        /// </summary>
        public static string IoLoadFile
        {
            get
            {
                return "#00011F: Fehler beim Lesen der Datei!";
            }
        }

        
        /// <summary>
        /// Fehler beim Laden des Verzeichnisses
        /// </summary>
        public static string IoNoDir
        {
            get
            {
                // Ends with ": " so the directory can be appended; for example, adding C:\Scan
                // gives "#00012F: Fehler beim Zugriff auf das Verzeichnis: C:\Scan".
                return "#00012F: Fehler beim Zugriff auf das Verzeichnis: ";
            }
        }
        /// <summary>
        /// Die Job.xml existiert nicht
        /// </summary>
        public static string IoNoJobXmlFile
        {
            get
            {
                return "#00013F: Die Job.xml ist nicht vorhanden!";
            }
        }
        /// <summary>
        /// Fehler beim Lesen der Cookies
        /// </summary>
        public static string ReadCookies
        {
            get
            {
                return "#00014F: Fehler beim Lesen der Cookie!";
            }
        }
        /// <summary>
        /// Fehler beim Zugriff auf den Schedular
        /// </summary>
        public static string NoAccessSchedular
        {
            get
            {
                return "#00015F: Kein Zugriff auf die Geplanten Tasks!";
            }
        }
        /// <summary>
        /// wrong content at filename
        /// </summary>
        public static string WrongOB
        {
            get
            {
                // Describes the rule for file names with three underscores: the first part must be
                // the advisor number and the second the client number, and both must match the
                // folder configuration.
                return "#00016F: Im Dateinamen sind drei _ enthalten. Aus Sicherheitsgründen muss bei diesem Dateiaufbau an erster Stelle die Beraternummer und an zweiter Stelle die Mandantennummer kommen. Entweder ist das in dieser Datei nicht der Fall oder der Berater bzw. Mandant stimmt nicht mit der Konfiguration für dieses Verzeichnis überein! Bitte kontrollieren Sie in diesem Fall, ob Sie die Belege in das richtige Verzeichnis eingestellt haben.";
            }
        }

        /// <summary>
        /// Datei nicht gesendet
        /// </summary>
        public static string FileNotSend
        {
            get
            {
                return "#00017F: Aus der Überwachung konnte die Datei nicht übernommen werden!";
            }
        }

        /// <summary>
        /// Datei nicht gesendet
        /// </summary>
        public static string FileNullByte
        {
            get
            {
                // Shares the code "#00018F" with FileToBig, so only the text, not the code, tells
                // the two cases apart.
                return "#00018F: Die Datei ist 0 Byte groß und wird nicht übertragen!";
            }
        }

        /// <summary>
        /// Datei nicht gesendet
        /// </summary>
        public static string FileToBig
        {
            get
            {
                // The 20 MB limit appears only in this text; this class performs no size check.
                return "#00018F: Die Datei ist zu groß! Maximal sind 20 MB zulässig.";
            }
        }

        /// <summary>
        /// keine Zugriff auf das Sicherungsverzeichnis
        /// </summary>
        public static string NoAccessSaveDir
        {
            get
            {
                return "#00019F: Auf das Sicherungsverzeichnis kann nicht zugegriffen werden!";
            }
        }
        /// <summary>
        /// File is sending via onother pc
        /// </summary>
        public static string FileIsSending
        {
            get
            {
                // Ends with ": " so the name of the file already being sent can be appended.
                return "#00020F: Folgende Datei wird bereits von einem anderen PC übertragen: ";
            }
        }
        /// <summary>
        /// privater Konstruktor = nur statisch
        /// </summary>
        private MessageIDs()
        {
        }
        
    }
}

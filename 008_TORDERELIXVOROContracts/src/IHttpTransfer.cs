/*
 * Declares the upload side: certificate and smart-card checks, a server ping and redirect lookup,
 * proxy and certificate access, a file counter, abort, and three SendFile overloads. setFileCount
 * and getFileCount are a matching setter and getter for one long count.
 */
using System;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;


namespace TORDEREL.IXVORO.Contracts
{
    /// <summary>
    /// Schnittstelle IHttpTransfer.
    /// <para>Zur Verfügung gestellte Funktionen für das Senden von Dateien</para>
    /// </summary>
    public interface IHttpTransfer
    {
        void RequestAbort();

        void CheckCertificate();
        string getSmartcardID();
        HttpWebRequest PingServer(Uri myUri);
        Uri GetRedirectUri(Uri myUri);

        void setFileCount(long count);
        long getFileCount();

        string getBuildVersion();
                
        IWebProxy getProxy();

        X509Certificate getAuthenticateCertificate();

        /// <summary>
        /// The overloads differ in return type: this one and the last return int, while the one
        /// taking IProgressCallback returns a string. In the longer overloads belegDatum and betrag
        /// are passed as text, unlike the DateTime and decimal fields of TOWSBeleg.
        /// </summary>
        int SendFile(string herkunft, string berater, string mandant, string dateiname, string belegTyp, string belegTypSollHaben, string belegTypDebKred,
                    int index, int count);        

        string SendFile(string berater, string mandant, string dateiname, string belegTyp, string belegTypSollHaben, string belegTypDebKred,
                        string bezeichnung, string belegNummer, string belegDatum, string betrag, string wkz, string notiz,
                        string registerID, int jobXml, int detJobXML, bool bProgress, IProgressCallback progress, int index, int count);

        int SendFile(string herkunft, string berater, string mandant, string dateinane, string belegTyp, string belegTypSollHaben, string belegTypDebKred,
                    string bezeichnung, string belegNummer, string belegDatum, string betrag, string wkz, string notiz,
                    string registerID, int m_index, int m_count);
    }
}

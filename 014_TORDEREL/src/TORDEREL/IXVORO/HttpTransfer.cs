/*
 * Sends single files as multipart form posts to an upload endpoint. `init` reads the endpoint's
 * address, proxy, retry and transfer settings once from INI keys when the service is created.
 * Every upload goes through `SendFileToIXVORO` under one lock: it picks a proxy via
 * `getGlobalProxy`, resolves the target once via `GetUploadUrl` and `GetRedirectUri` (which accept
 * only https redirect targets), fills a `MultipartForm` with fields, retries failed sends and
 * parses the semicolon-separated reply. Cookies from every response collect in `cookieCollection`
 * and go out with later requests, and `m_HttpUri` stays cached after the first resolution. Files
 * of one directory share a job guid kept in `JobXmlHashtabe`, and the file that closes a job
 * triggers the import monitor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Timers;
using System.IO;

using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Web;
using System.Web.Services;
using System.Text.RegularExpressions;

using TORDEREL.IXVORO.ServiceLib;
using TORDEREL.IXVORO.Contracts;


namespace TORDEREL.IXVORO
{
	/// <summary>
	/// Zusammenfassung für HttpTransfer.
	/// </summary>
	[Service(LazyCreation=true, Promote=true)]
	internal class HttpTransfer : IHttpTransfer
	{
		/// <summary>
		/// Mutiple Threads kaù dieses Objekt gleichzeitig aufrufen
		/// </summary>
		private Object _lockObject = new Object();


		/// <summary>
		/// Static, so a NOSEND=true read by any instance puts every instance into a mode with no
		/// network traffic, no client certificate and a fixed success reply; nothing shown resets
		/// it.
		/// </summary>
		private static Boolean isDummySend = false;
        /// <summary>
        /// Default endpoint. `init` replaces it with a non-empty URL key and may append a query
        /// parameter, and `getGlobalProxy` passes it to the per-URL proxy lookup.
        /// </summary>
        private string TEST_URL = "http://belegwesen.upload.example/ibw/servlet/Upload";

        /// <summary>
        /// False when REDIRECT is "false" or missing; the URL then carries AUSWERTUNG=BT and every
        /// form adds the field AUSWERTUNG=NV.
        /// </summary>
        private Boolean m_bDoRedirectFromInoFile = true;
        /// <summary>
        /// Passed to `MultipartForm.setCodePage` for every form; a CODEPAGE key overrides it.
        /// </summary>
        private Int32 codePage = 1252;

		/// <summary>
		/// Extra attempts after a failed send: the loop runs while the counter is &lt;= this value,
		/// so the default 1 allows two attempts and 3 allows four. Static, so the last instance to
		/// read the key sets it for all.
		/// </summary>
		private static int MAX_TRYSENDECOUNTER = 1;

        /// <summary>
        /// When true, every request gets its proxy from `getGlobalProxy`. USENOPROXY=true clears
        /// it, but USEPROXYFORURL is read later and sets it again, so that key wins.
        /// </summary>
        private Boolean b_UseGlobalProxy = true;
		/// <summary>
		/// Decides whether `getGlobalProxy` also stores a proxy with credentials in the
		/// process-wide `GlobalProxySelection`, which then applies to every other request in the
		/// process.
		/// </summary>
		private Boolean b_SetGlobalProxy = true;
		/// <summary>
		/// Set by USEPROXYFORURL; makes `getGlobalProxy` ask the operating system for the proxy of
		/// `TEST_URL` before falling back to `sAuthDomain`.
		/// </summary>
		private Boolean b_UseProxyVorUrl = false;
		/// <summary>
		/// Cache of that lookup: null means not yet asked, an empty string means asked without
		/// result, so the operating system is queried at most once per instance.
		/// </summary>
		private String sUnmanagedProxyForUrl = null;
		/// <summary>
		/// Proxy host, port and credentials. Each is an empty string when unset; `init` fills them
		/// from INI keys or the registry fallback, and the authentication dialog can overwrite all
		/// four later.
		/// </summary>
		private String sAuthPort = "";
		private String sAuthDomain = "";
		private String sAuthUser = "";
		private String sAuthPasswort = "";

		/// <summary>
		/// When true, `SendFileToIXVORO` forces a full garbage collection before each upload; only
		/// GC=false turns it off.
		/// </summary>
		private Boolean gabageCollection = true;
        /// <summary>
        /// Passed unchanged to every `MultipartForm`; only the exact value WRITEBUFFERING=false
        /// turns it off.
        /// </summary>
        private Boolean WriteBuffering = true;
        /// <summary>
        /// Chunked sending is switched on only by SENDCHUNKED set to exactly "true".
        /// </summary>
        private Boolean bSendChunked = false;
		/// <summary>
		/// Request timeout handed to `MultipartForm`. TIMEOUT replaces it, and a non-numeric value
		/// makes `Int32.Parse` throw out of the constructor.
		/// </summary>
		private int iRequestTimeout = 400;

		private System.Timers.Timer ReadImportStateTimer = new System.Timers.Timer();

        /// <summary>
        /// Mit diesem Hashtable werden die Dateien einer Lieferung dem Ladeauftrag zugewiesen.
        /// Das XmJobFile kann dann für die weiteren Dateien verwendet werden.
        /// </summary>
        private System.Collections.Hashtable JobXmlHashtabe = new Hashtable();


		/// <summary>
		/// Static running total shared by all instances. It is sent as GESDATEIEN with each file,
		/// raised by the third reply field of replies with more than five fields, and read or
		/// replaced through `getFileCount` and `setFileCount`.
		/// </summary>
		public static long lAnzahlGesamterDateien = 0;

		/// <summary>
		/// Sent as the BUILDVERSION form field and returned by `getBuildVersion`.
		/// </summary>
		public static String strBuildVersion = "130";


		/// <summary>
		/// Written by every `GetRedirectUri` call: true only when the last probed response was a
		/// redirect whose Location uses https. `GetUploadUrl` reads it to decide whether to follow
		/// further hops.
		/// </summary>
		private Boolean _RedirectionDone = false;
		private ILogging logger = null;

		/// <summary>
		/// The form being sent right now. It is non-null only inside `SendFileToIXVORO`, and
		/// `RequestAbort` reads it without taking the lock, so another thread can cancel a running
		/// upload.
		/// </summary>
		private MultipartForm multipartFormular = null;


		private Certifications certifications = new Certifications();
		
		/// <summary>
		/// Set by `GetRedirectUri` after a TLS trust failure; the next read of
		/// `authenticateCertificate` resets the certificate source once and clears the flag.
		/// </summary>
		private Boolean invalidateCert = false;
		/// <summary>
		/// The reset runs before the dummy check, so a pending invalidation is consumed even in
		/// NOSEND mode, where null is returned and no certificate is attached.
		/// </summary>
		private X509Certificate authenticateCertificate
		{
			get
			{
				if( invalidateCert )
				{
					certifications.Reset();
					invalidateCert = false;
				}
				if (isDummySend)
				{
					return null;
				}
				return certifications.Certificate;
			}
		}
		/// <summary>
		/// Upload target resolved on the first real send and reused afterwards. Nothing shown
		/// clears it, so redirects are probed once per instance; in NOSEND mode it stays null.
		/// </summary>
		private Uri m_HttpUri = null;
		/// <summary>
		/// Kept as a field so the catch-all handler in `SendFileToIXVORO` can report how many
		/// attempts the failing file had.
		/// </summary>
		private int m_TrySendeCounter = 0;
		/// <summary>
		/// Redirect hops `GetUploadUrl` follows after the first probe; the default 0 means only the
		/// first redirect is taken. Set from MAXREDIRECT.
		/// </summary>
		private int m_maxRedirect = 0;
		/// <summary>
		/// Created lazily by the cookie helpers. It gathers cookies from every response and is
		/// handed to each later request, so a cookie set during the redirect probe reaches the
		/// upload.
		/// </summary>
		private CookieCollection cookieCollection = null;

		public Boolean RedirectionDone
		{
			get
			{
				return _RedirectionDone;
			}
		}


        /// <summary>
        /// Konstruktor
        /// </summary>
		internal HttpTransfer(IServiceProvider provider)
		{
			// Resolved before `init` runs because `init` logs through it.
			logger = (ILogging)provider.GetService(typeof(ILogging));
			init();
		}

		/// <summary>
		/// Reads each INI key once, and a missing key keeps the field default. Numeric keys go
		/// through `Int32.Parse`, so a malformed value throws and the service cannot be
		/// constructed. The checks call `Equals` on the returned value, so the settings helper has
		/// to return strings rather than null.
		/// </summary>
		private void init()
		{
			// Parameter laden:
			// URL
			String strURL =  IxvoroToolSingleton.getInstance().getIxvoroIniString("URL");
			if( !strURL.Equals(""))
			{
				TEST_URL = strURL;
			}
			// Redirect
			String strRedirect =  IxvoroToolSingleton.getInstance().getIxvoroIniString("REDIRECT");
			// Both "false" and a missing key turn off the server-side redirect; any other value
			// keeps it on.
			if( strRedirect.Equals("false") || strRedirect.Equals(""))
			{
				m_bDoRedirectFromInoFile = false;
                // append value to URL
                if (TEST_URL.IndexOf("?") <= 0)
                {
                    // Chooses the separator. A URL without '?' gets "?AUSWERTUNG=BT" appended,
                    // while one ending in "Upload?x=1" becomes "Upload?x=1&AUSWERTUNG=BT".
                    TEST_URL = TEST_URL + "?AUSWERTUNG=BT";
                }
                else
                {
                    TEST_URL = TEST_URL + "&AUSWERTUNG=BT";
                }
			}
			// MAX_TRYSENDECOUNTER
			String strMAX_TRYSENDECOUNTER =  IxvoroToolSingleton.getInstance().getIxvoroIniString("MAX_TRYSENDECOUNTER");
			if( !strMAX_TRYSENDECOUNTER.Equals(""))
			{
				MAX_TRYSENDECOUNTER = Int32.Parse(strMAX_TRYSENDECOUNTER);
			}

			// MAX_MAXREDIRECT
			String strMAXREDIRECT =  IxvoroToolSingleton.getInstance().getIxvoroIniString("MAXREDIRECT");
			if( !strMAXREDIRECT.Equals(""))
			{
				m_maxRedirect = Int32.Parse(strMAXREDIRECT);
			}

			// CODEPAGE
			String strCODEPAGE =  IxvoroToolSingleton.getInstance().getIxvoroIniString("CODEPAGE");
			if( !strCODEPAGE.Equals(""))
			{
                codePage = Int32.Parse(strCODEPAGE);
			}

			// NOSEND
			String strNOSEND =  IxvoroToolSingleton.getInstance().getIxvoroIniString("NOSEND");
			// Only the exact string "true" enables dummy sending, and the static flag stays set
			// for the life of the process.
			if( strNOSEND.Equals("true"))
			{
				isDummySend = true;
			}

			// ***************** PROXY ************************************
			logger.Log(LevTypes.Debug, "***** PROXY ****");

			// USENOPROXY
			String strUSENOPROXY =  IxvoroToolSingleton.getInstance().getIxvoroIniString("USENOPROXY");    
			if( strUSENOPROXY.Equals("true"))
			{
				logger.Log(LevTypes.Debug, "USENOPROXY: " + strUSENOPROXY);
				b_UseGlobalProxy = false;
			}

			// SetNoGlobalProxy
			String strSetNoGlobalProxy =  IxvoroToolSingleton.getInstance().getIxvoroIniString("SETNOGLOBALPROXY");    
			if( strSetNoGlobalProxy.Equals("true"))
			{
				logger.Log(LevTypes.Debug, "SETNOGLOBALPROXY: " + strSetNoGlobalProxy);
				b_SetGlobalProxy = false;
			}

			// UseEmptyProxy
			String strUSEEMPTYPROXY =  IxvoroToolSingleton.getInstance().getIxvoroIniString("USEEMPTYPROXY");    
			// Any non-empty value replaces the process-wide default proxy with an empty one, so
			// connections go direct. USEDEFAULTPROXY is read next, so if both keys are set the
			// system default proxy wins.
			if( ! strUSEEMPTYPROXY.Equals(""))
			{
				GlobalProxySelection.Select = GlobalProxySelection.GetEmptyWebProxy();
				logger.Log(LevTypes.Debug, "USEEMPTYPROXY: " + strUSEEMPTYPROXY + "->GetEmptyWebProxy");
			}

			// UseDefaultProxy
			String strUSEDEFAULTPROXY =  IxvoroToolSingleton.getInstance().getIxvoroIniString("USEDEFAULTPROXY");    
			if( ! strUSEDEFAULTPROXY.Equals(""))
			{
				GlobalProxySelection.Select = WebProxy.GetDefaultProxy();
				logger.Log(LevTypes.Debug, "USEDEFAULTPROXY: " + strUSEDEFAULTPROXY + "->GetDefaultProxy");
			}

			// UseProxyForUrl
			String strUSEPROXYFORURL =  IxvoroToolSingleton.getInstance().getIxvoroIniString("USEPROXYFORURL");    
			// Read after USENOPROXY, so it turns proxy use back on even when that key is "true".
			if( ! strUSEPROXYFORURL.Equals(""))
			{
				b_UseProxyVorUrl = true;
				b_UseGlobalProxy = true;
				logger.Log(LevTypes.Debug, "USEPROXYFORURL: " + strUSEPROXYFORURL);
			}

			// AUTHPORT
			String strAUTHPORT =  IxvoroToolSingleton.getInstance().getIxvoroIniString("AUTHPORT");    
			if( ! strAUTHPORT.Equals(""))
			{
				sAuthPort = strAUTHPORT;
			}

			// AUTHDOMAIN
			String strAUTHDOMAIN =  IxvoroToolSingleton.getInstance().getIxvoroIniString("AUTHDOMAIN");    
			if( ! strAUTHDOMAIN.Equals(""))
			{
				sAuthDomain = strAUTHDOMAIN;
			}

			// AUTHUSER
			String strAUTHUSER =  IxvoroToolSingleton.getInstance().getIxvoroIniString("AUTHUSER");    
			if( ! strAUTHUSER.Equals(""))
			{
				sAuthUser = strAUTHUSER;
			}

			// AUTHPASSWORT
			String strAUTHPASSWORT =  IxvoroToolSingleton.getInstance().getIxvoroIniString("AUTHPASSWORT");    
			if( ! strAUTHPASSWORT.Equals(""))
			{
				sAuthPasswort = strAUTHPASSWORT;
			}

			// Proxyeinstellungen aus HKEY_CURRENT_USER\TORDEREL_PROXY lesen
			if ("".Equals(sAuthUser) || "".Equals(sAuthPasswort))
			{
				// The registry is consulted only when user or password is missing. All four values
				// are passed by reference, so the helper can also replace domain and port read
				// from the INI.
				FileUtilities.readProxyEinstellung(ref sAuthUser, ref sAuthPasswort, ref sAuthDomain, ref sAuthPort); 
			}

			// WriteBuffering
			String strWriteBuffering =  IxvoroToolSingleton.getInstance().getIxvoroIniString("WRITEBUFFERING");    
			// `Equals` is case-sensitive, so only exactly "false" changes this flag and the GC
			// flag below; "FALSE" keeps the default.
			if( strWriteBuffering.Equals("false"))
			{
				WriteBuffering = false;
			}

			// gabageCollection
			String strgC =  IxvoroToolSingleton.getInstance().getIxvoroIniString("GC");    
			if( strgC.Equals("false"))
			{
				gabageCollection = false;
			}

			// requestTimeout
			String strReqTimeout =  IxvoroToolSingleton.getInstance().getIxvoroIniString("TIMEOUT");    
			if( ! strReqTimeout.Equals(""))
			{
				iRequestTimeout = System.Int32.Parse(strReqTimeout);
			}

			// Chunked
			String strChunked = IxvoroToolSingleton.getInstance().getIxvoroIniString("SENDCHUNKED");
            if (strChunked.Equals("true"))
            {
                bSendChunked = true;
            }
		}

		/// <summary>
		/// Fragt nach dem ggf. noetigen PIN fuer die Chipkarte
		/// </summary>
		public void CheckCertificate()
		{
			// In NOSEND mode no smart card PIN is requested.
			if( ! isDummySend)
			{
				Certifications.CheckPin();
			}
		}

		/// <summary>
		/// Fragt nach der Smartcard-ID
		/// </summary>
		public string getSmartcardID()
		{
			// NOSEND mode returns the fixed ID "dummy" without touching the card.
			if( ! isDummySend)
			{
				return Certifications.getSmartcardID();
			}
			return "dummy"; 
		}

		/// <summary>
		/// Gibt die GlobalProxy zurueck. Gesetzt wird sie nur beim ersten Mal.
		/// Wenn evtl. eine Authentifikation gesetzt wird (sAuthDomain), werden die eingegebenen Werte aus dem AuthentifikationDialog uebernommen.
		/// </summary>
		private IWebProxy getGlobalProxy()
		{
			// Chooses the proxy for one request. With a proxy host or the per-URL lookup
			// configured, it builds a new `WebProxy`; otherwise it reuses the current global
			// selection. If user or password is set, those credentials are attached and, with
			// `b_SetGlobalProxy`, stored globally. Any failure falls back to the system default
			// proxy, so callers get a proxy instead of an exception.
			IWebProxy globalProxyTemp = null;
			// Unrestricted permissions are asserted so the OS lookup and proxy calls pass code
			// access checks whatever the caller's permissions. The catch below swallows every
			// error, so the `RevertAssert` at the end is reached.
			new PermissionSet(PermissionState.Unrestricted).Assert();
			try
			{
				// ist die Proxy-URL sAuthDomain angegeben (bzw. die Aktivierung von OS-API ProxyForUrl)
				if (sAuthDomain.Length > 0 || b_UseProxyVorUrl)
				{	
					// Used when AUTHPORT is empty or not a number; for example, "abc" fails to
					// parse, the catch swallows it and 80 stays.
					int iPort = 80;
					// Port
					if (sAuthPort.Length > 0)
					{	
						try
						{
							iPort = int.Parse(sAuthPort); 
						}
						catch(Exception){}
					}

					// Aufbau der Proxy-URL
					String sProxyAddress = null;

					// OS-Aufruf zur Bestimmung der Proxy-URL
					if (b_UseProxyVorUrl)
					{
						// noch nicht abgefragt?
						if (sUnmanagedProxyForUrl == null)
						{
							// ProxyForUrl
							GetProxyForURL getUnmanagedProxyForUrl = new GetProxyForURL();
							// Looked up once for `TEST_URL`. A null result is stored as an empty
							// string so the lookup is not repeated, and that empty result makes
							// the code fall back to `sAuthDomain` below.
							sUnmanagedProxyForUrl = getUnmanagedProxyForUrl.getUnmanagedProxyForUrl(TEST_URL);
							if (sUnmanagedProxyForUrl == null)
							{
								sUnmanagedProxyForUrl = "";
								logger.Log(LevTypes.Error, "getUnmanagedProxyForUrl(TEST_URL) liefert null"); 
							}
							else
							{
								logger.Log(LevTypes.Debug, "getUnmanagedProxyForUrl(): " + sUnmanagedProxyForUrl); 
							}
						}
						if (!"".Equals(sUnmanagedProxyForUrl))
						{
							sProxyAddress = sUnmanagedProxyForUrl;
						}
					}
					if (sProxyAddress == null)
					{
						if (sAuthDomain.StartsWith("http://"))
						{
							sProxyAddress = sAuthDomain + ":" + iPort;
						}
						else
						{
							sProxyAddress = "http://" + sAuthDomain + ":" + iPort;
						}
					}

					// insert global Proxy into the global setting  
					globalProxyTemp = new WebProxy(new Uri(sProxyAddress));
					logger.Log(LevTypes.Debug, "getGlobalProxy()-> " + "sAuthDomain: " + sAuthDomain + ", sAuthPort: " + sAuthPort );
				}
				else
				{
					// get global Proxy from the global setting  
					globalProxyTemp = GlobalProxySelection.Select;
				}

				// Either value alone is enough, so a user with an empty password still produces a
				// `NetworkCredential`.
				NetworkCredential networkCredential = null;
				// ist USER oder PASSWORT angegeben
				if (sAuthUser.Length > 0 || sAuthPasswort.Length > 0)
				{  
					// set Dialog-Values as Credential for Proxy
					networkCredential = new NetworkCredential(sAuthUser, sAuthPasswort); 
					globalProxyTemp.Credentials = networkCredential;
					// Writing it back makes later requests that read the global selection,
					// including the no-host branch above on the next call, use the same
					// credentials.
					if (b_SetGlobalProxy)
					{
						logger.Log(LevTypes.Debug, "getGlobalProxy()-> GlobalProxySelection.Select explizit gesetzt! ");
						// set global proxy in GlobalProxy Objekt explizit
						GlobalProxySelection.Select =  globalProxyTemp;
					}
					logger.Log(LevTypes.Debug, "getGlobalProxy()-> " + "sAuthUser: " + sAuthUser + ", sAuthPasswort: ***");
				}

	
			}
			catch(Exception exp)
			{
				logger.Log(LevTypes.Error, "ConfigProxy-Exception!" + exp.Message, exp);
				// Reached after any exception, including one from the credential step, so a broken
				// proxy configuration degrades to the system default proxy instead of failing the
				// transfer.
				globalProxyTemp = WebProxy.GetDefaultProxy();
			}
			CodeAccessPermission.RevertAssert();
			return globalProxyTemp;
		}

		// ******************* Beginn IHttpTransfer-Interface ****************
		void IHttpTransfer.CheckCertificate()
		{
			CheckCertificate();
		}

		HttpWebRequest IHttpTransfer.PingServer(Uri myUri)
		{
			return PingServer(myUri);
		}

		Uri IHttpTransfer.GetRedirectUri(Uri myUri)
		{
			return GetRedirectUri(myUri);
		}

		/// <summary>
		/// Counter and build version are static, so these interface members report the same values
		/// for every instance.
		/// </summary>
		long IHttpTransfer.getFileCount()
		{
			return HttpTransfer.lAnzahlGesamterDateien;
		}

		void IHttpTransfer.setFileCount(long count)
		{
			HttpTransfer.lAnzahlGesamterDateien = count;
		}

		string IHttpTransfer.getBuildVersion()
		{
			return HttpTransfer.strBuildVersion;
		}

		IWebProxy IHttpTransfer.getProxy()
		{
			return getGlobalProxy();
		}

		System.Security.Cryptography.X509Certificates.X509Certificate IHttpTransfer.getAuthenticateCertificate()
		{
			return authenticateCertificate;
		}

		void IHttpTransfer.RequestAbort()
		{
			RequestAbort();
		}

		/// <summary>
		/// Integer result for callers that only need success or failure. It returns -1 when the
		/// reply does not start with "IXVORO", otherwise the second reply field. The call uses job
		/// mode 0, no progress callback and null for the descriptive fields.
		/// </summary>
		int IHttpTransfer.SendFile(String herkunft, String berater, String mandant, String m_file, String belegTyp, String belegTypSollHaben, String belegTypDebKred,
			int m_index, int m_count)
		{
			int iret = 0;
			var retStr = SendFileToIXVORO(berater, mandant, m_file, belegTyp, belegTypSollHaben, belegTypDebKred, 0, 0, false, null,
				m_index, m_count, null, null, null, null, null, null, null);
			// IXVORO;0;1;0;0; auch moeglich. Dann Bytes ok aber Datei abgewiesen
			if( ! retStr.StartsWith("IXVORO"))
			{
				return -1;
			}

			String subStr = retStr;
			char[] cSep = new char[1]{';'};
			String[] parts = subStr.Split(cSep);
			// For example, "IXVORO;0;1;1;0" gives 0. A reply with fewer than four fields makes the
			// indexing below throw.
			iret = Int32.Parse(parts[1]);
			// Pruefung ob Datei nicht doch abgewiesen
			if (iret == 0)
			{
				// A status of 0 with zero accepted files means the bytes arrived but the file was
				// refused: in "IXVORO;0;1;0;0;", parts[3] is "0" and the result becomes -101.
				int count = Int32.Parse(parts[3]);
				if (count == 0)
					iret = (-101);
			}

			return iret;
		}

		/// <summary>
		/// Eine einzelne Datei wird uebermittelt
		/// </summary>
		/// <param name="berater"></param>
		/// <param name="mandant"></param>
		/// <param name="dateiname"></param>
		/// <param name="belegTyp"></param>
		/// <param name="belegTypSollHaben"></param>
		/// <param name="belegTypDebKred"></param>
		/// <param name="bezeichnung"></param>
		/// <param name="belegNummer"></param>
		/// <param name="belegDatum"></param>
		/// <param name="betrag"></param>
		/// <param name="wkz"></param>
		/// <param name="notiz"></param>
		/// <param name="registerID"></param>
		/// <param name="jobXml">JOBXML_NONE, JOBXML_RDS_DMS, JOBXML_ERECHNUNG </param>
		/// <param name="detJobXML"></param>
		/// <param name="bProgress"></param>
		/// <param name="progress"></param>
		/// <param name="index"></param>
		/// <param name="count"></param>
		/// <returns>Info über den Eingang</returns>
		String IHttpTransfer.SendFile(String berater, String mandant, String dateiname,
			String belegTyp, String belegTypSollHaben, String belegTypDebKred,
			String bezeichnung, string belegNummer, string belegDatum, string betrag, string wkz, String notiz, String registerID,
            int jobXml, int detJobXML, Boolean bProgress, IProgressCallback progress, int index, int count)
		{
			// Returns the raw reply, which for grouped jobs ends with " - Auftrags-ID: " and the
			// job guid; callers parse it themselves.
			String retStr = SendFileToIXVORO(berater, mandant, dateiname, belegTyp, belegTypSollHaben, belegTypDebKred,
                jobXml, detJobXML, bProgress, progress, index, count, bezeichnung, belegNummer, belegDatum, betrag, wkz, notiz, registerID);
			return retStr;
		}

		/// <summary>
		/// Same status mapping as the first integer overload, but the descriptive fields reach the
		/// form.
		/// </summary>
		int IHttpTransfer.SendFile(String herkunft, String berater, String mandant, String dateinane, String belegTyp, String belegTypSollHaben,
			String belegTypDebKred, String bezeichnung, string belegNummer, string belegDatum, string betrag, string wkz, String notiz, String registerID,
			int m_index, int m_count)
		{
			int iret = 0;
            var retStr = SendFileToIXVORO(berater, mandant, dateinane, belegTyp, belegTypSollHaben, belegTypDebKred, 
                0, 0, false, null, m_index, m_count, bezeichnung, belegNummer, belegDatum, betrag, wkz, notiz, registerID);
			// IXVORO;0;1;0;0; auch moeglich. Dann Bytes ok aber Datei abgewiesen
			if( ! retStr.StartsWith("IXVORO"))
			{
				return -1;
			}
			String subStr = retStr;
			char[] cSep = new char[1]{';'};
			String[] parts = subStr.Split(cSep);
			iret = Int32.Parse(parts[1]);
			// Pruefung ob Datei nicht doch abgewiesen
			if (iret == 0)
			{
				int count = Int32.Parse(parts[3]);
                if (count == 0)
                    iret = (-101);
			}

			return iret;
		}

		/// <summary>
		/// Parses "name=value". Only the first two '='-separated pieces count, so "a=b=c" stores
		/// the value "b", and a bare "a" gives a cookie without a value. Any failure is swallowed.
		/// </summary>
		private void AddCookie(String cookieKeyAndValue)
		{
			new PermissionSet(PermissionState.Unrestricted).Assert();
			try
			{
				Cookie cookie = new Cookie();
				string[] parts = cookieKeyAndValue.Split('=');
				String pKey = parts[0];
				cookie.Name = pKey;

				if (parts.Length > 1)
				{
					String pValue = parts[1];
					cookie.Value = pValue;
				}
				cookie.Version = 0;
				if(this.cookieCollection == null)
				{
					this.cookieCollection = new CookieCollection();
				}
				this.cookieCollection.Add(cookie);
			}
			catch(Exception)
			{
			}
			CodeAccessPermission.RevertAssert();
		}

		/// <summary>
		/// Adds one cookie to the shared collection, creating it on first use; errors are
		/// swallowed, so a bad cookie does not interrupt the caller.
		/// </summary>
		private void AddCookie(Cookie cookie)
		{
			new PermissionSet(PermissionState.Unrestricted).Assert(); 
			try
			{
				if(this.cookieCollection == null)
				{
					this.cookieCollection = new CookieCollection();
				}
				this.cookieCollection.Add(cookie);
			}
			catch (Exception)
			{
			}	
			CodeAccessPermission.RevertAssert();
		}

		/// <summary>
		/// Merges a whole response collection into the shared one; every response handled in this
		/// class goes this way. It swallows all errors like the other helpers, so `RevertAssert` is
		/// reached.
		/// </summary>
		private void AddCookieCollection(CookieCollection cookies)
		{
			new PermissionSet(PermissionState.Unrestricted).Assert();  
			try
			{
				if(this.cookieCollection == null)
				{
					this.cookieCollection = new CookieCollection();
				}
				this.cookieCollection.Add(cookies);
			}
			catch (Exception)
			{
			}	
			CodeAccessPermission.RevertAssert();
		}

		/// <summary>
		/// Resolves the upload target, and the first probe decides. If `TEST_URL` redirects, up to
		/// `m_maxRedirect` further hops are followed while each answer is still an https redirect.
		/// With `m_maxRedirect` 2, where `TEST_URL` points to A, A points to B and B answers
		/// normally: the loop gets B, probes B again, sees no redirect and stops with B. Without a
		/// first redirect, `TEST_URL` itself is used.
		/// </summary>
		private Uri GetUploadUrl()
		{
            logger.Log("Http-Uri: " + TEST_URL);
			Uri uri = null;
			try
			{
				Uri RedirUrl = GetRedirectUri(new Uri(TEST_URL));
				if( RedirectionDone)
				{
					for(int i = 0; this.RedirectionDone && i < this.m_maxRedirect; i++)
					{
						RedirUrl = GetRedirectUri(RedirUrl) ?? RedirUrl;

					}
					uri = RedirUrl;
					logger.Log("Redirection is done to: " + uri.ToString());

				}
				else
				{
					uri = new Uri(TEST_URL);
					// `GetRedirectUri` returns null when the redirect pointed to a non-https
					// address, hence the null check before logging.
					if (RedirUrl != null)
					{
						logger.Log("Redirection is not yet done! " + RedirUrl.ToString());
					}
					else
					{
						logger.Log("Redirection is not yet done! ");
					}
				}
			}
			catch (Exception e)
			{
				logger.Log(LevTypes.Error, "WebException in GetUploadUrl()! " + e.ToString(), e);
                // Logged and rethrown; `SendFileToIXVORO` then wraps the error in its per-file
                // exception.
                throw e;
			}

			return uri;
		}

		/// <summary>
		/// Not locked, so it can run from another thread while `SendFileToIXVORO` holds the lock. It
		/// acts only while a form is in flight, and abort errors are only logged.
		/// </summary>
		private void RequestAbort()
		{
			// HttpWebRequest abbbrechen
			try
			{
				if( multipartFormular != null)
				{
					multipartFormular.abort();
				}
		
			}
			catch (Exception exp)
			{
				logger.Log("RequestAbort: " + exp);
			}
		}


        /// <summary>
        /// Diese zentrale Methode ist fuer das Uebertragen einer einzelnen Datei verantwortlich.
        /// </summary>
        /// <param name="berater"></param>
        /// <param name="mandant"></param>
        /// <param name="m_file"></param>
        /// <param name="belegtyp"></param>
        /// <param name="belegtypsollhaben"></param>
        /// <param name="belegtypdebkred"></param>
        /// <param name="bezeichnung"></param>
        /// <param name="JobXml"></param>
        /// <param name="bProgress"></param>
        /// <param name="progress"></param>
        /// <param name="m_index"></param>
        /// <param name="m_count"></param>
        /// <returns></returns>
        private String SendFileToIXVORO(String berater, String mandant, String m_file, String belegtyp, String belegtypsollhaben, String belegtypdebkred,
			int JobXml, int detJobXML, Boolean bProgress, IProgressCallback progress, int m_index, int m_count, String bezeichnung, 
            String belegNummer, String belegDatum, String betrag, String wkz, String notiz, String registerID)
		{


			// The steps run in a fixed order: proxy and target first, then the form with
			// certificate and cookies, base fields, job grouping (which may rewrite `m_index` and
			// `m_count`), metadata, INDEX/COUNT and extension. Only then come the send, reply
			// handling, monitor start and file counting.
			String retStr = "";
			
			// One upload at a time per instance. `PingServer` takes the same lock, and the shared
			// cookies, cached target, job table and counters depend on it.
			lock(_lockObject)
			{
                logger.Log("SendFileToIXVORO: Http-Uri: " + this.m_HttpUri + ", Datei: " + m_file + ", Ber: " + berater + ", Mdt: " +
                    mandant + ", m_index: " + m_index + " von: " + m_count);
				try
				{
					if (gabageCollection)
					{
						// Wichtig: dieser Aufruf verringert die Memory-Belastung drastisch bzw. verhindert Berserker-Verhalten
						GC.Collect();
						// Waiting after the collection lets finalizers of the freed objects run
						// before the next upload allocates its buffers.
						GC.WaitForPendingFinalizers();
					}

                    // globalProxy holen
					IWebProxy globalProxy = null;
					// Fetched for every file, so credentials entered in the authentication dialog
					// apply to the next upload.
					if( b_UseGlobalProxy)
					{
						globalProxy = getGlobalProxy();
					}

					
					// Resolved only on the first real send; later files reuse the cached target,
					// and NOSEND skips the network probe.
					if (m_HttpUri == null && !isDummySend)
					{
						m_HttpUri = GetUploadUrl();
					}

					// The certificate is read through the property, so a pending invalidation
					// takes effect here; `cookieCollection` may still be null before the first
					// response.
					multipartFormular = new MultipartForm(m_HttpUri,
                        authenticateCertificate, globalProxy, cookieCollection, bProgress, progress, iRequestTimeout, WriteBuffering, bSendChunked);
					// set buffersize to 20 Kbytes
					multipartFormular.BufferSize = 20480;
                    multipartFormular.setCodePage(codePage);

					multipartFormular.setField("BERATER", berater);
					multipartFormular.setField("MANDANT", mandant);
					multipartFormular.setField("ANWENDUNG", "BATCHUPLOAD");
					multipartFormular.setField("BUILDVERSION", strBuildVersion);
					multipartFormular.setField("GESDATEIEN", lAnzahlGesamterDateien.ToString());
                    multipartFormular.setField("ibw_auftrag_RA_sigpruefen", "N");
                    // Asks for the notification mail only on the last file of a batch, for example
                    // index 3 of count 3; the job handling below can still change it.
                    if (m_index == m_count)
                    {
                        multipartFormular.setField("SENDEMAIL", "true");
                    }
                    else
                    {
                        multipartFormular.setField("SENDEMAIL", "false");
                    }


                    // Auftrags-GUID fuer eRechnung bzw. RDS_DMS holen
					String guid = null;
                    // Job mode with a job description file. The file in the upload's directory is
                    // read once and cached per directory. Its entries go out as "job_"-prefixed
                    // fields, and its "guid" entry becomes the job ID, with job type 11.
                    if (JobXml == Constanten.JOBXML_RDS_DMS)
                    {
                        FileInfo fi = new FileInfo(m_file);
                        Hashtable ht = null;
                        // welche Import-Auftrag
                        string dirname = fi.DirectoryName; 
                        if (JobXmlHashtabe.ContainsKey(dirname))
                        {
                            // bereits geladen
                            ht = (Hashtable)JobXmlHashtabe[dirname];
                            // On the last file the whole table is cleared, not just this
                            // directory. A one-file batch is not stored at all (see below).
                            if (m_index == m_count)
                            {
                                // letzte Datei
                                JobXmlHashtabe.Clear();
                            }
                        }
                        else
                        {
                            // lade Import-Auftrags.ini
                            ht = FileUtilities.readJobXMLFile(dirname + "\\" + Constanten.JOBXMLFILE);
                            // When the job file cannot be read, or this file is the batch's last,
                            // nothing is cached, so the next file or batch reads it again.
                            if (ht != null && m_index != m_count)
                            {
                                JobXmlHashtabe.Add(dirname, ht);
                            }
                        }

                        if (ht != null)
                        {
                            foreach (string key in ht.Keys)
                            {
                                multipartFormular.setField("job_" + key, (string)ht[key]);
                            }
                            // ab hier wird guid verwendet
                            guid = (String)ht["guid"];
                            multipartFormular.setField("ibw_auftrag_typ", "11");
                        }
                        else
                        {
                            // Without a job file, every file becomes its own job: a fresh guid
                            // each time and INDEX/COUNT forced to 1/1. SENDEMAIL was already
                            // decided from the original values, except that a final zip is forced
                            // to true. The monitor check later sees 1 == 1 and runs for every such
                            // file.
                            guid = System.Guid.NewGuid().ToString();
                            if(".zip".Equals(fi.Extension.ToLower()) && m_index == m_count)
                            {
                                multipartFormular.setField("SENDEMAIL", "true");
                            }
                            m_index = 1;
                            m_count = 1;
                        }
                    }

                    // Invoice mode uses the same table but stores plain guid strings per directory
                    // instead of hashtables.
                    if (JobXml == Constanten.JOBXML_ERECHNUNG)
                    {
 					   	multipartFormular.setField("ibw_auftrag_erechnung", "J");

                        FileInfo fi = new FileInfo(m_file);
                        // Signature checking is requested only for "D" documents with the matching
                        // detail mode; it replaces the "N" set earlier.
                        if (belegtypdebkred == "D" && detJobXML == Constanten.ERECHNUNG_RA_SIG_PRUEF)
                        {
                            multipartFormular.setField("ibw_auftrag_RA_sigpruefen", "J");
                        }

                        
                        // A zip is a job of its own: new guid, 1/1 and always the notification
                        // mail.
                        if (".zip".Equals(fi.Extension.ToLower()))
                        {
                            guid = System.Guid.NewGuid().ToString();
                            m_index = 1;
                            m_count = 1;
                            multipartFormular.setField("SENDEMAIL", "true");
                        }
                        else
                        {
                            // Files of one directory share a guid until the last one. With three
                            // files, the first creates guid G, the second and third reuse G, and
                            // the third removes the entry, so the next batch from that directory
                            // gets a new guid.
                            string dirname = fi.DirectoryName;
                            if (JobXmlHashtabe.ContainsKey(dirname))
                            {
                                guid = (String)JobXmlHashtabe[dirname];
                            }
                            else
                            {
                                guid = System.Guid.NewGuid().ToString();
                                Console.WriteLine("JobXmlHashtabe.Add: " + dirname + ", AuftragsGuid: " + guid);
                                JobXmlHashtabe.Add(dirname, guid);
                            }

                            Console.WriteLine("dirname : " + dirname + ", m_index: " + m_index + ", m_count: " + m_count);
                            if (m_index >= m_count && JobXmlHashtabe.ContainsKey(dirname))
                            {
                                JobXmlHashtabe.Remove(dirname);
                                Console.WriteLine("JobXmlHashtabe.Remove: " + dirname + ", File: " + fi + ", Anzahl: " + JobXmlHashtabe.Count);
                            }
                        }
					}

                    // `guid` stays null when neither job mode applied; then no job field is sent
                    // and no monitor starts.
                    if (guid != null)
                    {
                        // guid ggf. leer
                        multipartFormular.setField("ibw_auftrag_guid", guid);
                    }
					
					
					// weitere Angaben
					if( !"".Equals(bezeichnung))
					{
						// Optional metadata is sent only when it is not an empty string.
						multipartFormular.setField("BEZEICHNUNG", bezeichnung);
					}
					if( !"".Equals(belegNummer))
					{
						multipartFormular.setField("BELEGNR", belegNummer);
					}
					if( !"".Equals(belegDatum))
					{
						multipartFormular.setField("DATUM", belegDatum);
					}
					if( !"".Equals(betrag))
					{
						multipartFormular.setField("BETRAG", betrag);
					}
					if( !"".Equals(wkz))
					{
						multipartFormular.setField("WAEHRUNG", wkz);
					}
					if( !"".Equals(notiz))
					{
						multipartFormular.setField("NOTIZ", notiz);
					}
					if( !"".Equals(registerID))
					{
						multipartFormular.setField("REGISTER", registerID);
					}

					// Belegtyp
					if( belegtyp != null)
					{
						// The document type goes out under two field names.
						multipartFormular.setField("BELEGTYP", belegtyp);
						multipartFormular.setField("ibw_upload_Belegtyp1", belegtyp);
					}
					// Belegtypsollhaben
					if( !"".Equals(belegtypsollhaben))
					{
						multipartFormular.setField("BELEGTYPSOLLHABEN", belegtypsollhaben);
					}
					// Belegtypdebkred
					if( !"".Equals(belegtypdebkred))
					{
						multipartFormular.setField("BELEGDEBKRED", belegtypdebkred);
					}

					// Index-Nr.
					multipartFormular.setField("INDEX", String.Format("{0}", m_index));
					multipartFormular.setField("COUNT", String.Format("{0}", m_count));
                    
                    // ggf. Dateierweiterung anhaengen
                    String ext = "";
					// The extension is the text after the last '.', so "beleg.pdf" gives "pdf" for
					// the content type and EXTENSION. A name without '.' or with '.' only at
					// position 0 sends none.
					int extPos = m_file.LastIndexOf(".");
					if( extPos > 0)
					{
						extPos++;
						ext = m_file.Substring(extPos, m_file.Length - extPos);
						multipartFormular.setContentType(ext);
						multipartFormular.setField("EXTENSION", ext);
						// Compared in upper case, so "zip", "Zip" and "ZIP" all mark a zip upload.
						if( ext.ToUpper().Equals("ZIP"))
						{
							multipartFormular.setField("ibw_upload_zip1", "1");
						}
					}

					// vom IXVORO sollen kein REDIRECT vorgenommen werden ==> dirty-Hack
					if( ! m_bDoRedirectFromInoFile)
					{
						// Pairs with the AUSWERTUNG parameter that `init` appends to the URL when
						// redirect is off.
						multipartFormular.setField("AUSWERTUNG", "NV");
					}

					// IXVORO-Upload-Vorgang nicht ausfuehren
					if( isDummySend)
					{
						// Simulated transfer: it shows progress, waits one second and returns a
						// fixed reply whose second field is 0 and fourth is 1, so the integer
						// overloads report success. The path is appended directly to the last
						// field, and guid suffix, cookies, monitor and file counter are all
						// skipped.
						if( progress != null)
						{
							progress.Begin(1, 0, m_count);
							progress.SetText(1, m_file);
						}
						Thread.Sleep(1000);
						// OK senden
						retStr = "IXVORO;0;0;1;0;0" + m_file;

					}
					else
					{
						// The counter is reset for each file. Only `IXVOROWebException` is retried,
						// after a one-second pause; any other exception leaves at once. With
						// `MAX_TRYSENDECOUNTER` 1, the first failure sets the counter to 1 and
						// retries, and a second failure sets it to 2 and rethrows.
						this.m_TrySendeCounter = 0;
						while(m_TrySendeCounter <= HttpTransfer.MAX_TRYSENDECOUNTER)
						{	
							try
							{
								multipartFormular.sendFile(m_file);
                                break;
							}
							catch (IXVOROWebException we)
							{
								logger.Log(LevTypes.Error, "TRY-AGAIN ! IXVOROWebException: " + we + ", Datei: " + m_file + ", Ber: " + berater + ", Mdt: " + mandant + ", m_index: " + m_index + " von: " + m_count + ", m_TrySendeCounter: " + m_TrySendeCounter);
								this.m_TrySendeCounter++;
								if( this.m_TrySendeCounter > HttpTransfer.MAX_TRYSENDECOUNTER)
								{
									throw we;
								}
								else
								{
									Thread.Sleep(1000);
								}
							}
							catch (Exception exp)
							{
								throw exp;
							}

						}

						// IXVORO-Status-Information holen
						retStr = multipartFormular.ResponseText.ToString();

						// Holen evtl. gesendeter Cookie
						CookieCollection cookies =	multipartFormular.cookieCol;
						// Cookies set by the upload response join the shared collection for the
						// next request.
						if (cookies != null)
						{
							AddCookieCollection(cookies);
						}

                        // Import-Monitor starten?
                        if (guid != null)
                        {
                            // Only the file that closes a job (last index or a zip) can start
                            // monitoring, and only once per guid: the guid stored for this berater
                            // and mandant is compared and overwritten. The monitor is created only
                            // when the reply's status field is 0, but a job with another status
                            // still has its guid written.
                            if (m_index == m_count || ext.ToUpper().Equals("ZIP"))
                            {
                                TORDEREL.IXVORO.Contracts.IMyComponent iMyComponent = (TORDEREL.IXVORO.Contracts.IMyComponent)TORDEREL.IXVORO.ServiceLib.MyServiceProvider.getInstance().GetService(typeof(TORDEREL.IXVORO.Contracts.IMyComponent));
                                TORDEREL.IXVORO.Contracts.IMyFileUtils iMyFileUtils = (TORDEREL.IXVORO.Contracts.IMyFileUtils)TORDEREL.IXVORO.ServiceLib.MyServiceProvider.getInstance().GetService(typeof(TORDEREL.IXVORO.Contracts.IMyFileUtils));
                                String lastGuid = iMyFileUtils.readAuftragsGuid(berater, mandant, iMyComponent.getDataDir());
                                if (!guid.Equals(lastGuid))
                                {
                                    logger.Log("Importprotokoll holen. AuftragsGuid: " + guid + ",lastGuid: " + lastGuid);
                                    iMyFileUtils.writeAuftragsGuid(berater, mandant, iMyComponent.getDataDir(), guid);
                                    if (retStr.StartsWith("IXVORO"))
                                    {
                                        String subStr = retStr;
                                        char[] cSep = new char[1] { ';' };
                                        String[] parts = subStr.Split(cSep);
                                        int iret = Int32.Parse(parts[1]);
                                        // Pruefung ob Datei nicht doch abgewiesen
                                        if (iret == 0)
                                        {
                                            new MonitorImportAuftrag(berater, mandant, iMyComponent.getDataDir(), guid, 5, m_file);
                                        }
                                    }
                                }
                            }
                            // Appended after the status was read, and it lands in the last field,
                            // so the parsing by the integer overloads and below is unaffected.
                            retStr = retStr + " - Auftrags-ID: " + guid;
                        }

                        // ggf. Hahsmap fuer Filecounter updaten
						try
						{
							
							// Adds the third field to the running total when the reply has more
							// than five fields, so "IXVORO;0;2;2;0;0" adds 2. Parse errors are
							// ignored, so counting never fails an upload.
							String subStr = retStr;
							char[] cSep = new char[1]{';'};
							String[] parts = subStr.Split(cSep);
							if (parts.Length > 5)
							{
								lAnzahlGesamterDateien += Int32.Parse(parts[2]);
							}
						}
						catch (Exception)
						{
						}
					}

                


				}
				catch( IXVOROCancelProgress ecp)
				{
					// Cancellation passes through unchanged so callers can tell it apart from a
					// failure. Every other error is logged and replaced by one carrying the file
					// name and the original message.
					throw ecp;
				}
				catch (Exception exp)
				{

					String expStr = "Exception aufgetreten! Source : " + exp.Source + ", Message : " + exp.Message + ", m_TrySendeCounter: " + m_TrySendeCounter;
					logger.Log(expStr);
					throw new Exception( "Die Datei: " + m_file + " konnte nicht übertragen werden!\n" + exp.Message);
				}
				finally
				{
					// Cleared on every exit so `RequestAbort` cannot abort a finished request.
					multipartFormular = null;
				}
			}

			return retStr;
		}

	
		/// <summary>
		/// Downloads a resource with the same redirect, proxy, cookie and certificate setup as the
		/// other requests. The body is read to its end, so the response needs no length header;
		/// any failure is wrapped in `IXVOROHttpException` naming this method.
		/// </summary>
		private byte[] GetFileViaHttp(String uri)
		{
			new PermissionSet(PermissionState.Unrestricted).Assert();
			HttpWebResponse response = null;
			byte[] retVal = null;
			try
			{
				HttpWebRequest oRequest = PrepareRequest(uri);

				response = (HttpWebResponse) oRequest.GetResponse();

				MemoryStream body = new MemoryStream();
				response.GetResponseStream().CopyTo(body);
				retVal  = body.ToArray();
				response.Close();
			}
			catch( Exception exp)
			{
				if (response != null)
				{
					response.Close();
				}
				throw new IXVOROHttpException(exp, "GetFileViaHttp");
			}

			CodeAccessPermission.RevertAssert();
			return retVal;

		}
		

		private byte[] RemoveHeader(byte[] data)
		{
			new PermissionSet(PermissionState.Unrestricted).Assert();
			byte[] bRet = null;
			try
			{
				String strData = Convert.ToString(data);
				Regex rx = new Regex("\r\n\r\n");
				String[] myStr = rx.Split(strData);
				Regex rx1 = new Regex("200 OK");

				if( rx1.IsMatch(myStr[0]))
				{
					String myStrData = myStr[1];
					bRet = System.Text.Encoding.ASCII.GetBytes(myStrData);
				}
			}
			catch( Exception)
			{
			}

			CodeAccessPermission.RevertAssert();
			return bRet;
		}

		/// <summary>
		/// Posts raw bytes using the shared request setup. Response cookies are merged, and a
		/// status other than 200 raises `IXVOROHttpException` with status and reason. On 200 the body
		/// is read to its end, with or without a length header, and true is returned; IOExceptions
		/// are wrapped.
		/// </summary>
		private Boolean SendToServer(byte[] data, String uri)
		{
			new PermissionSet(PermissionState.Unrestricted).Assert();
			bool bRetVal = false;
			
			HttpWebRequest webRequest = null;
			webRequest = PrepareRequest(uri);
			try
			{
				webRequest.ContentLength = data.Length;
				webRequest.Method = "POST";

				HttpStatusCode status;
				Stream requestStream  = null;
				HttpWebResponse response = null;
				try
				{
					requestStream = webRequest.GetRequestStream();

					requestStream.Write(data, 0, data.Length);
					requestStream.Flush();
					requestStream.Close();

					response = (HttpWebResponse) webRequest.GetResponse();
                }
				catch (System.Net.ProtocolViolationException pve)
				{
					String str = pve.Message;
					Exception e = pve.InnerException;
					String s = pve.StackTrace;
					throw;
				}

				// Holen des evtl. geschickten Cookies
				CookieCollection cookies;
				cookies =	response.Cookies;
				if (cookies != null)
				{
					AddCookieCollection(cookies);
				}

				Stream dataStream = response.GetResponseStream();
				status = response.StatusCode;
				if (status != HttpStatusCode.OK)
				{
					String msg = response.StatusDescription;
					String hsg = "HTTP-Status: " + status + "\n\rGrund:" + msg;
					throw new IXVOROHttpException(hsg);
				}
				else
				{
					byte[] dataBuffer  = null;
					String conType = response.ContentType;

					MemoryStream body = new MemoryStream();
					dataStream.CopyTo(body);
					dataBuffer = body.ToArray();
					dataStream.Close();
					bRetVal = true;
				}

			}
			catch( System.IO.IOException iOE)
			{
				throw new IXVOROHttpException(iOE.Message);
			}
			

			CodeAccessPermission.RevertAssert();
			return bRetVal;
		}

		/// <summary>
		/// Probes the given address for an https redirect first, so the request goes to the
		/// redirect target. Each request gets a fresh `CookieContainer` holding the shared cookies
		/// for that target, plus the client certificate when one exists. Only IOExceptions are
		/// wrapped here.
		/// </summary>
		private HttpWebRequest PrepareRequest(String uri)
		{
			new PermissionSet(PermissionState.Unrestricted).Assert();
			HttpWebRequest webRequest = null;
			try
			{
				Uri myUri = GetRedirectUri(new Uri(uri)) ?? new Uri(uri);

				webRequest = (HttpWebRequest)WebRequest.Create(myUri);
				if( b_UseGlobalProxy)
				{
					webRequest.Proxy = getGlobalProxy();
				}
				webRequest.CookieContainer = new CookieContainer();
				CookieContainer cookieContainer = webRequest.CookieContainer;
				if (cookieContainer == null)
				{
					cookieContainer = new CookieContainer();
				}
				if(this.cookieCollection != null)
				{
					cookieContainer.Add(myUri, this.cookieCollection);
				}	
				if (authenticateCertificate != null)
				{
					webRequest.ClientCertificates.Add(authenticateCertificate);
				}
			}
			catch (System.IO.IOException ie)
			{
				throw new IXVOROHttpException(ie, "PrepareRequest()");
			}
			
			CodeAccessPermission.RevertAssert();
			return webRequest;

		}

		/// <summary>
		/// Connectivity check under the upload lock. `GetResponse` already throws for error
		/// statuses, so the explicit check covers other non-200 answers such as 204. Any failure
		/// becomes `IXVOROHttpException` with `IoRequestNotReached`; the response is closed in every
		/// case, and the request object, not the response, is returned.
		/// </summary>
		private HttpWebRequest PingServer(Uri uri)
		{
			// Lock it so that no other threads can get to the property. 
			lock(_lockObject)
			{
				new PermissionSet(PermissionState.Unrestricted).Assert();
				HttpWebRequest webRequest = null;
				HttpWebResponse response = null;
				try
				{
					// Holets des globalProxy
					webRequest = (HttpWebRequest)WebRequest.Create(uri);
					if( b_UseGlobalProxy)
					{
						webRequest.Proxy = getGlobalProxy();
					}
					webRequest.CookieContainer = new CookieContainer();
					CookieContainer cookieContainer = webRequest.CookieContainer;
					if (cookieContainer == null)
					{
						cookieContainer = new CookieContainer();
					}
					if(this.cookieCollection != null)
					{
						cookieContainer.Add(uri, this.cookieCollection);
					}	
					if (authenticateCertificate != null)
					{
						webRequest.ClientCertificates.Add(authenticateCertificate);	
					}


					// 41000 milliseconds, about 41 seconds, for the request.
					webRequest.Timeout = 41000;

					response = (HttpWebResponse) webRequest.GetResponse();

					HttpStatusCode status = response.StatusCode;
					if (status != HttpStatusCode.OK)
					{
						String msg = response.StatusDescription;
						String hsg = "HTTP-Status: " + status + "\n\rGrund:" + msg;
						throw new IXVOROHttpException(hsg);
					}

					CookieCollection cookies =	response.Cookies;
					if (cookies != null)
					{
						AddCookieCollection(cookies);
					}
				}
				catch (Exception e)
				{
					throw new IXVOROHttpException(e, MessageIDs.IoRequestNotReached);
				}
				finally
				{
					if (response != null)
					{
						response.Close();
					}
				}
				CodeAccessPermission.RevertAssert();
				return webRequest;
			}
		}
        
		/// <summary>
		/// Einen evtl. vom Webserver gelieferten Redirect verarbeiten 
		/// webRequest.AllowAutoRedirect wird auf false gesetzt
		/// </summary>
		/// <param name="myUri"></param>
		/// <returns>myuri in den evtl. gelieferten Redirect-String verändert.</returns> 
		private Uri GetRedirectUri(Uri myUri)
		{
			// Probes one address with automatic redirects off and updates `_RedirectionDone` each
			// time. It returns the Location target for https redirects, null for redirects to
			// other schemes and the input address otherwise. Cookies from the answer are merged
			// into the shared collection.
			Boolean redirected = false;
			Uri returnUri = myUri;
			HttpWebResponse response = null;

			logger.Log(LevTypes.Info, "Try to redirect with Uri: " + myUri);
			HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(myUri);
			try
			{
				// With automatic redirects on, the framework would follow the redirect itself and
				// the status inspected below would never be a 3xx code.
				webRequest.AllowAutoRedirect = false;
				webRequest.PreAuthenticate = false; 
				// Holets des globalProxy
				if( b_UseGlobalProxy)
				{
					webRequest.Proxy = getGlobalProxy();
					// Logs the global proxy type and its credentials, with the password masked, to
					// help trace connection problems.
					logger.Log(LevTypes.Error, "GetRedirecturi: " + ShowGlobalProxySelection());
				}

				// CookieContainer holen
				CookieContainer cookieContainer = webRequest.CookieContainer;
				if (cookieContainer == null)
				{
					cookieContainer = webRequest.CookieContainer = new CookieContainer();
				}
				// ggf. Kekse uebernehmen
				if(this.cookieCollection != null)
				{
					cookieContainer.Add(returnUri, this.cookieCollection);
				}	

				// CLientzartifikat uebergeben
				webRequest.ClientCertificates.Clear();
				webRequest.ClientCertificates.Add(authenticateCertificate);

				webRequest.Timeout = 41000;

				// Antwort vom Server holen
				try
				{
					response = ((HttpWebResponse)webRequest.GetResponse());
				}
				catch (WebException webex)
				{
					// Protocol errors and unresolvable proxy names are both reported as an
					// unreachable server.
					if ((webex.Status == WebExceptionStatus.ProtocolError) || (webex.Status == WebExceptionStatus.ProxyNameResolutionFailure))
					{
						logger.Log(LevTypes.Error, "WebException in getRedirect() für: " + myUri + ",Exception: " + webex.ToString());
						throw new IXVOROHttpException(MessageIDs.IoRequestNotReached);
					}
					// vom Framework undokumentiert hinzugefuegte Exception, wegen NTLM Authentication
					else if (webex.Status == WebExceptionStatus.TrustFailure)
					{
						// ok, dann noch mal ohne Zertifikat
						webRequest.ClientCertificates.Clear();
						// Achtung: Zertifikat muss ungueltig erklaert werden!
						invalidateCert = true;
						// After a trust failure the request is retried once. Reading the property
						// here applies the invalidation just set, so the retry uses a freshly
						// loaded certificate, or none.
						if (authenticateCertificate != null)
						{
							webRequest.ClientCertificates.Add(authenticateCertificate);	
						}

						// A second failure is not caught here; the outer catch logs the proxy
						// state and rethrows it.
						response = ((HttpWebResponse)webRequest.GetResponse());
						
					}
					else
					{
						throw webex;
					}
				}
			}
			catch (WebException webex2)
			{
				logger.Log(LevTypes.Error, "GetRedirecturi: " + ShowGlobalProxySelection());
				throw webex2;
			}
			

			// Verarbeitung des gelieferten Headers
			CookieCollection cookies =	response.Cookies;
			if (cookies != null)
			{
				AddCookieCollection(cookies);
			}

			HttpStatusCode status = response.StatusCode;
			// 301, 302, 303, 304, 306 and 307 count as redirects; 305 and all other codes do not.
			// 407 also opens the authentication dialog, so the next `getGlobalProxy` call uses the
			// entered values.
			switch (status)
			{
					// The requested information has been moved to the URI specified in the Location header. 
					// The default action when this status is received is to follow the Location header associated with the response.
					// The original request method is used to redirect.
				case HttpStatusCode.MovedPermanently:
					redirected = true;
					break;
					// The requested information is located at the URI specified in the Location header. 
					// The default action when this status is received is to follow the Location header associated with the response. 
					// When the original request method was POST, the redirected request will use the GET method.
				case HttpStatusCode.Found:
					redirected = true;
					break;
					// Automatically redirects the client to the URI specified in the Location header 
					// as the result of a POST. The request to the resource specified by the Location header
					// will be made with a GET. 
				case HttpStatusCode.SeeOther:
					redirected = true;
					break;
					// (Not supported in the .NET Compact Framework.) 
					// The client's cached copy is up to date. The contents of the resource are not transferred.
				case HttpStatusCode.NotModified:
					redirected = true;
					break;
					// The 306 status code has been deprecated. It is not implemented in the .NET Framework. 
					// No documentation is available.
				case HttpStatusCode.Unused:
					redirected = true;
					break;
					// Redirects the client to the URI specified in the Location header 
					// as the result of a redirect request. The original request method is used to redirect. 
				case HttpStatusCode.TemporaryRedirect:
					redirected = true;
					break;
					// (Not supported in the .NET Compact Framework.) 
					// The 305 status code has been deprecated. It is not supported in the .NET Framework. 
					// No documentation is available.
				case HttpStatusCode.UseProxy:
					redirected = false;
					break;
					// wurde noch hinzugefuegt, da sonst ein Timeout nach 100s nach unten folgt wenn Authentifikation benoetigt wird
				case HttpStatusCode.ProxyAuthenticationRequired:
					showAuthentifikationDialog();
					redirected = false;
					break;
				default:
					redirected = false;
					break;
			}

			// The Location header must hold an absolute address, because `new Uri(string)` throws
			// for a relative one. A target with the https scheme is returned with
			// `_RedirectionDone` true; one with http yields null and false.
			if (redirected )
			{
				// auslesen des Location-Headers
				String locHeader = response.GetResponseHeader("Location");
				// Achtung: nur https!
				Uri newUri = new Uri(locHeader);
				if( newUri.Scheme == Uri.UriSchemeHttps)
				{
					// hier die neue Uri
					returnUri = newUri;
					_RedirectionDone = true;
                    logger.Log(LevTypes.Info, "redirect to: " + returnUri );
				}
				else
				{
					returnUri = null;
					logger.Log(LevTypes.Info, "Not Redirected!" );
					_RedirectionDone = false;
				}
			}
			else
			{
				_RedirectionDone = false;
			}
			response.Close();

			return returnUri;
		}

		// zur Analyse, wegen Fehlerverhalten bei der IxvoRo-Uebertragung
		private String ShowGlobalProxySelection()
		{
            // Builds a log string from the global proxy's type name and its credentials with the
            // password masked. A proxy that is not a `WebProxy` makes the cast throw; that is
            // logged, and only the type name and an empty credential part are returned.
            // Credentials are read only when the proxy has an address.
            String s = "";
			NetworkCredential nc = null;
			IWebProxy globalProxy = GlobalProxySelection.Select;
			logger.Log(LevTypes.Debug, "    GlobalProxy type: " + globalProxy.GetType().Name);
			s = globalProxy.GetType().Name;
			try
			{
				// ist es wirklich ein WebProxy-Objekt?
				WebProxy objGlobalProxy = (WebProxy) globalProxy;
				if (objGlobalProxy.Address == null)
				{
					logger.Log(LevTypes.Debug, "    no URI configured for GlobalProxy");
				}
				else
				{
					logger.Log(LevTypes.Debug, "    URI: " + objGlobalProxy.Address);
					nc = (NetworkCredential) globalProxy.Credentials;
				}
			}
			catch (Exception)
			{
				logger.Log(LevTypes.Debug, "    no GlobalProxy configured");
			}

			s += showNC(nc);
			Console.WriteLine("");
			return s ;
		}

		/// <summary>
		/// The password is replaced by "***": user "u" with domain "d" gives "NetworkCredential:
		/// u,***,d", without a domain "NetworkCredential: u,***", and null gives
		/// "NetworkCredential: ".
		/// </summary>
		private String showNC(NetworkCredential nc)
		{
			String s = "";
			// ist ein NetworkCredential-Objekt?
			if (nc != null)
			{
				if (nc.Domain.Length > 0)
				{
					Console.WriteLine("    Credentials: \"{0}\",  \"{1}\", \"{2}\"", nc.UserName, "***", nc.Domain);
					s = nc.UserName + "," + "***" + "," + nc.Domain;

				}
				else
				{
					Console.WriteLine("    Credentials: : \"{0}\",  \"{1}\"", nc.UserName, "***");
					s = nc.UserName + "," + "***";
				}
			}
			
			return "NetworkCredential: " + s ;
		}

		/// <summary>
		/// Zeigt einen AuthentifikationDialog an, speichert die Eingabe.
		/// </summary>
		/// <returns>true falls Eingabe, ansonsten false</returns>
		private Boolean showAuthentifikationDialog()
		{
			// Called from `GetRedirectUri` on a 407 answer, so the UI appears on whatever thread
			// runs the request. Declining the question or cancelling the dialog leaves the stored
			// settings untouched; otherwise the four entered values are taken over.
			DialogResult diaResult = MessageSingleton.getInstance().ShowYesNoAbfrageBox(Constanten.MESSAGE_ID_ABFRAGE_AUTH_DATEN_SENDEN, null, "Die Anwendung kann nicht erreicht werden. Wenn sie einen Proxy im Einsatz haben, ist evtl. eine Authentifikation erforderlich.\nWollen Sie diese jetzt eingeben?", false, true);
			if (diaResult != DialogResult.Yes)
			{
				return false;
			}

			// Testmaske anzeigen
			using AuthentifikationDialog authDialog = new AuthentifikationDialog();
			authDialog.InitDialog();
            // modal durchfuehren!
            authDialog.ShowDialog();

            if (authDialog.m_bUserCancel)
			{
				return false;
			}
			
			
			// die eingabe von user, kennwort, ... uebernehmen
			setProxyAuthentifikation(authDialog.txtUser.Text, authDialog.txtKennwort.Text, authDialog.txtDomain.Text, authDialog.txtPort.Text);
			return true;
		}

		/// <summary>
		/// Overwrites all four values, even with empty strings, and `getGlobalProxy` uses them on
		/// its next call. The cached per-URL proxy lookup is not reset.
		/// </summary>
		private void setProxyAuthentifikation(String user, String kennwort, String domain, String port)
		{
			sAuthUser = user;
			sAuthPasswort = kennwort;
			sAuthDomain = domain;
			sAuthPort = port;
		}

    }

}

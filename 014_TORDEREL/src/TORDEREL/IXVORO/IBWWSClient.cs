/*
 * Wraps the generated SOAP client IbwWSServiceImpService behind the IIBWWS contract, for reading
 * and updating client, document-type, filing-structure, version and import-log data. Every
 * contract method runs init() first, then has IHttpTransfer check the certificate, and only then
 * makes the web call. init() builds the client once: it points it at the endpoint from the ini key
 * URLWS or the built-in default, applies proxy, cookies and client certificate, and pings the
 * server. The shared state is the lazily built ws client, the isInit flag and the User/Password
 * pair used for the single retry after HTTP 407. Failures leave as IXVOROHttpException, and service
 * faults are decoded by handleWSException.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Net;
using System.Web.Services.Protocols;

using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;



namespace TORDEREL.IXVORO
{
    /// <summary>
    /// Zusammenfassende Beschreibung für IBwWSClient
    /// </summary>
    [Service(LazyCreation = true, Promote = true)]
    class IBwWSClient : IIBWWS
    {
        /// <summary>
        /// Fallback endpoint, used by init() only when the ini key URLWS is empty; init() appends
        /// the query "?AUSWERTUNG=WS" to it.
        /// </summary>
        const string URL_WS = @"http://www.secure.belegservice.example/ibwWS2/services/IbwWSService";

        /// <summary>
        /// Resolved from the service provider with "as", so it is null when the provider has no
        /// IHttpTransfer; init() reports that case in a message box and stops.
        /// </summary>
        IHttpTransfer httptransfer;
        /// <summary>
        /// Resolved like httptransfer; unlike it, it is used without a null check in init() and its
        /// catch block.
        /// </summary>
        ILogging logger;

        /// <summary>
        /// Created in init() on every call until isInit becomes true, and released by Finalize().
        /// </summary>
        IbwWSServiceImpService ws = null;

        /// <summary>
        /// Credentials for the one retry after an HTTP 407; every failed retry resets both to empty
        /// strings.
        /// </summary>
        string User = "";
        string Password = "";

        /// <summary>
        /// Set only as the last step of init(), after the ping succeeded, so any failure or early
        /// return makes the next call run the whole set-up again.
        /// </summary>
        bool isInit;

        /// <summary>
        /// When not null, its cookies are added to the request's cookie container for the client's
        /// Url in SetDefaultHttpSettings.
        /// </summary>
        System.Net.CookieCollection cookieCollection;

        /// <summary>
        /// Only looks up the collaborators; the network client is not built until the first
        /// contract call reaches init().
        /// </summary>
        internal IBwWSClient(IServiceProvider provider)
        {
            // Both lookups return null instead of throwing when the service is missing.
            httptransfer = provider.GetService(typeof (IHttpTransfer)) as IHttpTransfer;
            logger = provider.GetService(typeof (ILogging)) as ILogging;
        }

        /// <summary>
        /// Idempotent set-up of ws; it must run before any ws call, which is why every contract
        /// method starts with it.
        /// </summary>
        private void init()
        {
            try
            {
                // Once a set-up has completed, later calls return here and reuse the existing ws.
                if (isInit == true)
                    return;

                Uri uri = null;

                string Value = IxvoroToolSingleton.getInstance().getIxvoroIniString("URLWS");
                if (! "".Equals(Value)) {
                    uri = new Uri(Value + "?AUSWERTUNG=WS");
                }
                else {
                    uri = new Uri(URL_WS + "?AUSWERTUNG=WS");
                }

                // The client is created before the checks below, so even the early returns leave a
                // fresh ws with its generated default Url.
                ws = (IbwWSServiceImpService) new IbwWSServiceImpService();

                if (httptransfer == null)
                {
                    // Returns without setting isInit, so the following CheckCertificate call on
                    // the null httptransfer fails and the caller's general catch turns this into a
                    // IXVOROHttpException.
                    MessageSingleton.getInstance().ShowErrorBox("Die Dll TORDEREL.IXVORO.Http.dll konnte nicht geladen werden!");
                    return;
                }

                // Kennung für das Ausprobieren ohne Senden.
                if ("true".Equals(IxvoroToolSingleton.getInstance().getIxvoroIniString("NOSEND")))
                {
                    // Test mode: the ini value NOSEND equal to "true" skips proxy, certificate,
                    // URL and ping set-up, and isInit stays false, so each call builds a new
                    // unconfigured ws.
                    return;
                }

                // Runs before ws.Url is replaced below, so a cookie Uri built in
                // SetDefaultHttpSettings comes from the client's generated default Url, not from
                // the configured one.
                SetDefaultHttpSettings(ws);

                // IHttpTransfer may replace the address with the redirect target (null, and the
                // address is kept, when that is not https); the logged value is the address that
                // is actually used.
                uri = httptransfer.GetRedirectUri(uri) ?? uri;
                logger.Log(uri.AbsoluteUri);

                // The endpoint URL is derived from the redirected address and the "?" separator; a
                // null result is treated as no usable URL, and set-up stops without setting
                // isInit.
                String Url = StringUtils.Left2(uri.AbsoluteUri, "?");
                if (Url == null)
                {
                    MessageSingleton.getInstance().ShowErrorBox("Es konnte keine zulässige URL ermittelt werden! URL: "
                           +uri.AbsoluteUri);
                    return;
                }
               
              
                // WSDL - WebService-Aufruf
                ws.Url = Url;
                logger.Log(ws.Url);

                // The ping uses the full address including the query, while ws.Url holds the form
                // without it.
                httptransfer.PingServer(uri);

                isInit = true;
            }
            catch (Exception e)
            {
                // The error is logged and rethrown; callers catch it in their general catch and
                // wrap its message in a IXVOROHttpException.
                logger.Log(LevTypes.ERROR, "ibwWSClient:init()", e);
                throw e; 
            }
        }

        /// <summary>
        /// Aborts any request in progress, disposes the client and drops the reference, so a new
        /// set-up has to create another instance.
        /// </summary>
        public void Finalize()
        {
            if (ws!=null)
            {
                ws.Abort();
                ws.Dispose();
                ws = null;
            }
        }

        #region private Methhoden

        /// <summary>
        /// Prepares a client for the proxy and for mutual TLS: redirects allowed, proxy taken from
        /// IHttpTransfer, stored cookies, and exactly one client certificate.
        /// </summary>
        private void SetDefaultHttpSettings(IbwWSServiceImpService httpRequest)
        {
            httpRequest.AllowAutoRedirect = true;
            httpRequest.Proxy = httptransfer.getProxy();
            // The client's existing container is used when it has one; otherwise a new container
            // receives the cookies.
            CookieContainer container = httpRequest.CookieContainer;
            if (container == null)
                container = httpRequest.CookieContainer = new CookieContainer();
            if (cookieCollection != null)
                container.Add(new Uri(httpRequest.Url), cookieCollection);

            // Hier Serialnummer von einem gültigen Zertifikat (X.509 V1 bzw. V3) auf dem Windows-Zertifikatsspeicher holen.
            httpRequest.ClientCertificates.Clear();
            // Clear() before Add keeps exactly one certificate on the client, even when the
            // settings are applied again to the same instance.
            httpRequest.ClientCertificates.Add(httptransfer.getAuthenticateCertificate());
        }

        /// <summary>
        /// True when the web call was answered with HTTP 407.
        /// </summary>
        private static bool isProxyAuthRequired(WebException e)
        {
            HttpWebResponse response = e.Response as HttpWebResponse;
            return response != null && response.StatusCode == HttpStatusCode.ProxyAuthenticationRequired;
        }
       
        #endregion



        #region Implementierte Methoden des IBwWSClient-Vertrags

        /// <summary>
        /// Holt die Mandanteninformationen, d.h. bereitgestellte Belegtypen, Ablagestrukturen, ...
        /// </summary>
        /// <returns>TOBelegMandant[] - Rückgabearray entsprechen den ansonsten benötigten Mandantenparametern plus obigen Belegtypen plus Ablagestruktur</returns>
        TOBelegMandant[] IIBWWS.getBelegMandanten()
        {
            // Follows the pattern shared by all calls below: init, certificate check, web call. A
            // WebException with 407 triggers one retry with User/Password. Any other HTTP status,
            // a foreign SOAP fault and any other exception, including one from init, each become a
            // IXVOROHttpException.
            try
            {
                init();

                // Runs on every call, not only during set-up, so a certificate that is no longer
                // valid is detected before each request.
                httptransfer.CheckCertificate();


                logger.Log(ws.Url+ "--> getBelegMandanten()");

                return ws.getBelegMandanten();
            }
            catch (WebException e)
            {
                if (e == null)
                    throw new IXVOROHttpException("Fehler beim Holen der Mandanteninformationen!");


                // keine Autorisierungsangaben
                if (isProxyAuthRequired(e))
                {
                    try
                    {
                        // Like the other methods, this one sets the retry credentials on the
                        // client's proxy object, and only when a proxy is configured.
                        if (ws.Proxy != null)
                            ws.Proxy.Credentials = new NetworkCredential(User, Password);

                        // An exception thrown in this catch block is not handled by the sibling
                        // catch clauses below, so a failed retry reaches the caller unwrapped
                        // after the credentials are cleared.
                        return ws.getBelegMandanten();
                    }
                    catch (System.Exception ex)
                    {
                        User = "";
                        Password = "";
                        throw ex;
                    }
                }
                else
                       throw new IXVOROHttpException("Fehler: " + e.Message);
                    
            }
            catch (SoapException e)
            {
                // Only faults whose code name is BelegWSException carry a "code,text" payload in
                // their detail, which handleWSException decodes; all other faults keep their own
                // message.
                if (e.Code.Name.Equals("BelegWSException"))
                    handleWSException(e.Detail.InnerText);
                else
                    throw new IXVOROHttpException(e.Message);
            }
            catch (System.Exception e)
            {
                throw new IXVOROHttpException("Fehler: " + e.Message);
            }
            // Reached only when handleWSException returns without throwing, which happens for
            // fault code 0, so such a fault yields null instead of data.
            return null;			
        }
 
        /// <summary>
        /// Holt die unterstützten Belegtypen für den übergebenen Mandanten
        /// </summary>
        /// <param name="berater">Beraternummer</param>
        /// <param name="mandant">Mandantennummer</param>
        /// <returns>für den Mandanten bereitgestellten Belegtypen </returns>
        /// <exception cref="Exception"></exception>
        string[] getBelegTypen(string berater, string mandant)
        {
            // Has no access modifier and is not an explicit interface member, so it is reachable
            // only from inside this class; its error handling matches the contract methods.
            try
            {
                init();

                httptransfer.CheckCertificate();

                // The server returns the list of type names as is; there is no post-processing
                // here.
                return ws.getBelegTypen(berater,mandant);                
            }
            catch (WebException e)
            {
                // keine Autorisierungsangaben
                if (isProxyAuthRequired(e))
                {
                    try
                    {
                        // From here on, every method puts the credentials on the proxy object, not
                        // on the client.
                        if (ws.Proxy != null)
                            ws.Proxy.Credentials = new NetworkCredential(User, Password);
                        
                        return ws.getBelegTypen(berater,mandant);
                    }
                    catch (System.Exception ex)
                    {
                        User = "";
                        Password = "";
                        throw ex;
                    }
                }
                else
                    throw new IXVOROHttpException("Fehler: " + e.Message);

            }
            catch (SoapException e)
            {
                if (e.Code.Name.Equals("BelegWSException"))
                    handleWSException(e.Detail.InnerText);
                else
                    throw new IXVOROHttpException(e.Message);
            }
            catch (System.Exception e)
            {
                // Unlike the other methods, the general catch passes the message without a prefix.
                throw new IXVOROHttpException(e.Message);
            }
            return null;
        }


        /// <summary>
        /// Holt die geänderten Daten des Mandanten unterhalb des angegebenen Pfades, d.h. sobald sich in einer darunter liegenden
        /// Belegtypendatei etwas geändert hat, bzw. Daten fehlen, werden entsprechende Änderungen zurückgegeben.
        /// </summary>
        /// <param name="berater">Beraternummer</param>
        /// <param name="mandant">Mandantennummer</param>
        /// <param name="typ">Änderungstyp: 1 - Belegtypen, 2 - Ablagestruktur, 3 - INIFILE</param>
        /// <param name="oldVersion">Versionskennung, die der Client zuletzt benutzt hat.</param>
        /// <returns>bei typ 1 zurückgegeben: "offs, ends, digests" 
        /// als eine kommagetrennte Collection in einer  Zeichenkette, 
        /// wobei offs, ends und digest in jeweils als kommagetrennte Liste deklariert sind. 
        /// Die einzelnen Elemente der Arrays entsprechen gleicher Position im jeweils anderen Array.
        /// Der Index des Belegtypenarrays innerhalb der Kommagetrennten Collection liefert 
        /// die Belegtypenart, wobei der Index 0 für Offene Posten steht und der höhere Wert 
        /// einer anderen Belegtypenart entspricht.
        /// 
        /// Die "offs" beinhalten die Angabe, ab welchem Byte, die jeweilige 
        /// Belegtypenart geändert wurden.
        /// Die "ends" beinhalten die Angabe, bis zu welchem Byte, die jeweilige 
        /// Belegtypenart geändert wurde.
        /// Die Digest beinhalten die Prüfsummeninformation über die geänderten Teile im Dokument.
        /// 
        /// Wenn der Client feststellt, dass das übermittelte Dokument aktueller ist, als das der GPA, 
        /// bekommt der Client keine Änderungsdaten, sondern "-1" zurück.
        /// 
        /// bei typ 2 (also Ablagestruktur) die alte Versionsinformation (falls geändert) und die neue. 
        /// In den beiden Versionsangaben ist die jeweilige im Verzeichnis möglichen Datastore-Versionsangabe speicherbar. 
        /// Ist die Versionsangabe des Clients neuer als die der GPA, so wird keine Änderungsinformation zurückgegeben.
        /// </returns>
        string IIBWWS.getVersionInfo(string berater, string mandant, int typ, string oldVersion)
        {
            // Passes typ and oldVersion to the server unchanged; the reply string, including "-1"
            // for an up-to-date client, is returned without parsing.
            try
            {
                init();

                httptransfer.CheckCertificate();
                
                return ws.getVersionInfo(berater, mandant, typ, oldVersion);
            }
            catch (WebException e)
            {
                if (e == null)
                    throw new IXVOROHttpException("getVersionInfo liefert als Exception null!");
                    
                if (isProxyAuthRequired(e))
                {
                    try
                    {
                        if (ws.Proxy != null)
                            ws.Proxy.Credentials = new NetworkCredential(User, Password);

                        // The retry repeats the call with exactly the same arguments, so the
                        // server sees the same request once more, now with proxy credentials.
                        return ws.getVersionInfo(berater,mandant,typ,oldVersion);
                        
                    }
                    catch (System.Exception ex)
                    {
                        User = "";
                        Password = "";
                        throw ex;                         
                    }
                }
                else
                    throw new IXVOROHttpException("Fehler: " + e.Message);
            }
            catch (SoapException e)
            {
                if (e.Code.Name.Equals("BelegWSException"))
                    handleWSException(e.Detail.InnerText);
                else
                    throw new IXVOROHttpException(e.Message);
            }
            catch (System.Exception e)
            {
                throw new IXVOROHttpException(e.Message);
            }
            return null;			
        }

        /// <summary>
        /// Liefert die Ordner/Register-Struktur für die angegebene Beraternummer und die Mandantennummer(esML/xml-Dokument als String)
        /// </summary>
        /// <param name="berater">Beraternummer</param>
        /// <param name="mandant">Mandantennummer</param>
        /// <returns>Ordner/Register-Struktur für die angegebene Beraternummer und die Mandantennummer(esML/xml-Dokument als String)</returns>
        string IIBWWS.getOrdnerRegister(string berater, string mandant)
        {
            // Gets the folder and register structure through the generic execute operation instead
            // of a dedicated web method.
            try
            {
                init();

                httptransfer.CheckCertificate();

                // The reply is read as a status plus a payload: {"0", "<xml…>"} returns the XML
                // string, while {"5", …} or a null reply returns null, so the caller cannot tell a
                // server refusal from an empty result.
                String[] rc = ws.execute(3, new String[] { berater, mandant }); 
                if (rc != null && "0".Equals(rc[0]))
                    return rc[1];
                else
                    return null;
            }
            catch (WebException e)
            {
                if (isProxyAuthRequired(e))
                {
                    try
                    {
                        if (ws.Proxy != null)
                            ws.Proxy.Credentials = new NetworkCredential(User, Password);

                        // The retry applies the same status check as the first attempt.
                        String[] rc = ws.execute(3, new String[] { berater, mandant });
                        if (rc != null && "0".Equals(rc[0]))
                            return rc[1];
                        else
                            return null;
                    }
                    catch (System.Exception ex)
                    {
                        User = "";
                        Password = "";
                        throw ex;                         
                    }
                }
                else
                    throw new IXVOROHttpException("Fehler: " + e.Message);
            }
            catch (SoapException e)
            {
                if (e.Code.Name.Equals("BelegWSException"))
                    handleWSException(e.Detail.InnerText);
                else
                    throw new IXVOROHttpException(e.Message);
            }
            catch (System.Exception e)
            {
                // All contract methods below use the prefix "RemoteException: " for unexpected
                // errors, so the prefix shows which branch produced the message.
                throw new IXVOROHttpException("RemoteException: " + e.Message);
            }
            return null;
        }
        #region Implementierte Methoden des IBwWSClient-Vertrags

        /// <summary>
        /// Returns the typed document-type objects for the client, as opposed to the plain name
        /// list from getBelegTypen; the error handling follows the shared pattern.
        /// </summary>
        TOBelegtyp[] IIBWWS.getTOBelegTypen(string berater, string mandant)
        {
            try
            {
                init();

                httptransfer.CheckCertificate();

                // The server result is returned directly; an empty or null array is passed
                // through.
                return ws.getTOBelegTypen(berater, mandant);
            }
            catch (WebException e)
            {
                // keine Autorisierungsangaben
                if (isProxyAuthRequired(e))
                {
                    try
                    {
                        if (ws.Proxy != null)
                            ws.Proxy.Credentials = new NetworkCredential(User, Password);

                        return ws.getTOBelegTypen(berater, mandant);
                    }
                    catch (System.Exception ex)
                    {
                        User = "";
                        Password = "";
                        throw ex;
                    }
                }
                else
                    throw new IXVOROHttpException("Exception: " + e.Message);
            }
            catch (SoapException e)
            {
                if (e.Code.Name.Equals("BelegWSException"))
                    handleWSException(e.Detail.InnerText);
                else
                    throw new IXVOROHttpException(e.Message);
            }
            catch (System.Exception e)
            {
                throw new IXVOROHttpException("RemoteException: " + e.Message);
            }
            return null;
        }

        /// <summary>
        /// Gibt alle Belegids zurück, für die die String-Guids(als Array) angegeben wurden und
        /// die im angegebenen Mandant nicht vorhanden sind.  
        /// </summary>
        /// <param name="berater">Beraternummer</param>
        /// <param name="mandant">Mandantennummer</param>
        /// <param name="guids">die zu prüfenden Guids als Strings</param>
        /// <returns>Guid Werte, die aktuell nicht vorhanden sind.</returns>
        string[] IIBWWS.getNichtvorhandeneBelegIds( string berater, string mandant, string[] guids) 
        {
            // Starts as null so that the final return yields null when a code-0 fault is absorbed
            // by handleWSException.
            string[] rc = null;
            
            try
            {
                init();

                httptransfer.CheckCertificate();
                              
                // A null reply makes the Length check below throw, and the general catch turns
                // that into a IXVOROHttpException.
                rc=  ws.getNichtvorhandeneBelegIds(berater, mandant, guids);
                // The service encodes "nothing missing" as an array with one empty string: {""}
                // gives null, while {"a1", "b2"} is returned as those two missing IDs.
                if(rc.Length == 1 && rc[0]=="")
                    return null;    // Leere Collection => keine Guids vorhanden
            }
            catch (WebException e)
            {
                if (isProxyAuthRequired(e))
                {
                    try
                    {
                        if (ws.Proxy != null)
                            ws.Proxy.Credentials = new NetworkCredential(User, Password);

                        // The retry path applies the same single-empty-string check.
                        rc = ws.getNichtvorhandeneBelegIds(berater, mandant, guids);
                        if (rc != null && rc.Length == 1 && rc[0] == "")
                            return null;
                        return rc; 
                    }
                    catch (System.Exception ex)
                    {
                        User = "";
                        Password = "";
                        throw ex;                         
                    }
                }
                else
                    throw new IXVOROHttpException("Fehler: " + e.Message);
           }
		   catch (SoapException e) 
		   {
			   if (e.Code.Name.Equals("BelegWSException")) 
			   {				   
				  handleWSException(e.Detail.InnerText);
			   }
			   else 
			   {
			       throw new IXVOROHttpException(e.Message);
			   }
		   }
           catch (System.Exception e)
            {
                throw new IXVOROHttpException("RemoteException: " + e.Message);
            }
           // Holds the server reply when the first attempt succeeded with a non-empty list.
           return rc;
        }

        /// <summary>
        /// Liefert das Import-Protokoll
        /// </summary>
        /// <param name="berater">Beraternummer</param>
        /// <param name="mandant">Mandantennummer</param>
        /// <param name="sAuftragsID">Auftragsid</param>
        /// <returns>Import-Protokoll</returns>
        TOImportProtokoll IIBWWS.getImportProtokoll( string berater, string mandant, string sAuftragsID, bool bProtokollSaetzeJN) 
        {
            // Stays null when a code-0 fault is absorbed, which then is the return value.
            TOImportProtokoll rc = null;

            try
            {
                init();

                httptransfer.CheckCertificate();
                
                // bProtokollSaetzeJN is forwarded unchanged; the server decides from it which log
                // entries the result contains.
                rc = ws.getImportProtokoll(berater, mandant, sAuftragsID, bProtokollSaetzeJN);
                                
            }
            catch (WebException e)
            {
                if (isProxyAuthRequired(e))
                {
                    try
                    {
                        if (ws.Proxy != null)
                            ws.Proxy.Credentials = new NetworkCredential(User, Password);
                       
                        // A successful retry returns directly, while the first attempt returns
                        // through rc at the end.
                        return ws.getImportProtokoll( berater, mandant, sAuftragsID, bProtokollSaetzeJN);
                    }
                    catch (System.Exception ex)
                    {
                        User = "";
                        Password = "";
                        throw ex;                         
                    }
                }
                else
                    throw new IXVOROHttpException("Exception: " + e.Message);
            }
		    catch (SoapException e) 
		    {
			   if (e.Code.Name.Equals("BelegWSException")) 
			   {				   
				  handleWSException(e.Detail.InnerText);
			   }
			   else 
			   {
			       throw new IXVOROHttpException(e.Message);
			   }
		    }
            catch (System.Exception e)
            {
                throw new IXVOROHttpException("RemoteException: " + e.Message);
            }
           // Returns the import log from the first attempt, or null after an absorbed code-0
           // fault.
           return rc;
        }

        /// <summary>
        /// Gibt die angeforderten TOWSBelege in einem TOWSBeleg-Array zurück.
        /// </summary>
        /// <param name="berater">Beraternummer</param>
        /// <param name="mandant">Mandantennummer</param>
        /// <param name="guids">Die zurückzuliefernden Guids als Strings</param>
        /// <returns>Die zurückgelieferten TOWSBelege</returns> 
        TOWSBeleg[] IIBWWS.getBelegInfo(string berater, string mandant, string[] guids) 
        {
            // Null unless the first attempt returns a result that is not a single-null array.
            TOWSBeleg[] rc = null;
            
            try
            {
                init();

                httptransfer.CheckCertificate();
                
                // The web method is getBeleg, although the contract member is getBelegInfo; a
                // reply of one null element means that none of the requested guids was found.
                rc = ws.getBeleg(berater, mandant, guids);
                // For example, a reply {null} returns null, while {b1, null} is returned as it is,
                // because only a one-element array is checked.
                if(rc.Length == 1 && rc[0]==null)
                    return null;    // Leere Collection => keine Guids vorhanden
            }
            catch (WebException e)
            {
                if (isProxyAuthRequired(e))
                {
                    try
                    {
                        if (ws.Proxy != null)
                            ws.Proxy.Credentials = new NetworkCredential(User, Password);
                        
                        // As in the other list calls, the retry result gets the same single-null
                        // check.
                        rc = ws.getBeleg(berater, mandant, guids);
                        if (rc != null && rc.Length == 1 && rc[0] == null)
                            return null;
                        return rc;
                    }
                    catch (System.Exception ex)
                    {
                        User = "";
                        Password = "";
                        throw ex;                         
                    }
                }
                else
                    throw new IXVOROHttpException("Exception: " + e.Message);
            }
		    catch (SoapException e) 
		    {
			   if (e.Code.Name.Equals("BelegWSException")) 
			   {				   
				  handleWSException(e.Detail.InnerText);
			   }
			   else 
			   {
			       throw new IXVOROHttpException(e.Message);
			   }
		    }
            catch (System.Exception e)
            {
                throw new IXVOROHttpException("RemoteException: " + e.Message);
            }
            // Returns the documents from the first attempt.
            return rc;
        }

        /// <summary>
        /// Aktualisiert die Informationen zu Belegen, falls sie mit einatziger Autorisierung geändert werden dürfen. 
        /// Ist der Beleg nicht mehr abrufbar, dann wird als Ergebnis kein Beleg 
        /// e geliefert und die Methode bricht mit Exception ab.
        /// </summary>
        /// <param name="berater">Beraternummer</param>
        /// <param name="mandant">Mandantennummer</param>
        /// <param name="toBelege">Die zurückzuliefernden Belege</param>
        /// <returns>True, gdwagdw OK</returns>
        bool IIBWWS.setBelegInfo(string berater, string mandant, TOWSBeleg[] toBelege) 
        {
            // False is the result when a code-0 fault is absorbed by handleWSException, so the
            // update then counts as not done.
            bool rc = false;
            
            try
            {
                init();

                httptransfer.CheckCertificate();
                
                // The boolean from the server is the only success signal; no document data is
                // returned to the caller.
                rc = ws.setBeleg( berater, mandant, toBelege);

                
            }
            catch (WebException e)
            {
                if (isProxyAuthRequired(e))
                {
                    try
                    {
                        if (ws.Proxy != null)
                            ws.Proxy.Credentials = new NetworkCredential(User, Password);
                        
                        // Unlike the other methods, a successful retry stores its result in rc and
                        // leaves through the common return at the end.
                        rc = ws.setBeleg( berater, mandant, toBelege);
                    }
                    catch (System.Exception ex)
                    {
                        User = "";
                        Password = "";
                        throw ex;                         
                    }
                }
                else
                    throw new IXVOROHttpException("Exception: " + e.Message);
            }
		    catch (SoapException e) 
		    {
			   if (e.Code.Name.Equals("BelegWSException")) 
			   {				   
				  handleWSException(e.Detail.InnerText);
			   }
			   else 
			   {
			       throw new IXVOROHttpException(e.Message);
			   }
		    }
            catch (System.Exception e)
            {
                throw new IXVOROHttpException("RemoteException: " + e.Message);
            }			
            return rc;
        }

        /// <summary>
        /// Holt die Ablagestruktur des angegebenen Mandanten
        /// </summary>
        /// <param name="berater">Beraternummer</param>
        /// <param name="mandant">Mandantennummer</param>
        /// <returns>zurückzugebende Ablagestruktur des Mandanten</returns>
        TOWSAblagestruktur[] IIBWWS.getAblageStruktur(string berater, string mandant)
        {
            // Returns the filing structure as typed objects, whereas getOrdnerRegister returns the
            // folder and register structure as an XML string from execute.
            try
            {
                init();

                httptransfer.CheckCertificate();
                
                return ws.getAblageStruktur(berater,mandant);
            }
            catch (WebException e)
            {
                // keine Autorisierungsangaben
                if (isProxyAuthRequired(e))
                {
                    try
                    {
                        if (ws.Proxy != null)
                            ws.Proxy.Credentials = new NetworkCredential(User, Password);

                        return ws.getAblageStruktur(berater,mandant);
                    }
                    catch (System.Exception ex)
                    {
                        User = "";
                        Password = "";
                        throw ex;                         
                    }
                }
                else
                    throw new IXVOROHttpException("Exception: " + e.Message);
            }
		    catch (SoapException e) 
		    {
			   if (e.Code.Name.Equals("BelegWSException")) 
			   {				   
				  handleWSException(e.Detail.InnerText);
			   }
			   else 
			   {
			       throw new IXVOROHttpException(e.Message);
			   }
		    }
            catch (System.Exception e)
            {
                throw new IXVOROHttpException("RemoteException: " + e.Message);
            }

            // Reached only after a code-0 fault, so the caller gets null instead of a structure.
            return null;
        }
        #endregion
        /// <summary>
        /// Asks the server for version data on the given component names and returns the reply
        /// unchanged; the error handling follows the shared pattern.
        /// </summary>
        private String[] getDllVersion(String[] dllName)
        {            
            try
            {
                init();

                httptransfer.CheckCertificate();
                
                return ws.getDllVersion(dllName);
            }
            catch (WebException e)
            {
                // keine Autorisierungsangaben
                if (isProxyAuthRequired(e))
                {
                    try
                    {
                        if (ws.Proxy != null)
                            ws.Proxy.Credentials = new NetworkCredential(User, Password);

                        return ws.getDllVersion(dllName);
                    }
                    catch (System.Exception ex)
                    {
                        User = "";
                        Password = "";
                        throw ex;                         
                    }
                }
                else
                    throw new IXVOROHttpException("Exception: " + e.Message);
            }
            catch (SoapException e)
            {
                if (e.Code.Name.Equals("BelegWSException"))
                    handleWSException(e.Detail.InnerText);
                else
                    throw new IXVOROHttpException(e.Message);
            }
            catch (System.Exception e)
            {
                throw new IXVOROHttpException("RemoteException: " + e.Message);
            }

            return null;
        }

        /// <summary>
        /// Liefert eine Nachricht, sobald eine neue DLL-Version von der GPA bereitgestellt wird, d.h. bis zu dem Zeitpunkt an dem
        /// das GPA-Auswirkungsprogramm automatisch die DLL nachinstalliert.
        /// </summary>
        /// <param name="dllName">Name der zu prüfenden DLL(ohne .dll)</param>
        /// <param name="versionID">ID der DLL(ohne das .dll product.version)</param>
        /// <returns></returns>
        Boolean IIBWWS.checkDllVersion(String dllName, String versionID)
        {
            // The server answer decides whether the given component version is current; this
            // method only forwards it.
            try
            {
                init();

                httptransfer.CheckCertificate();
                return ws.checkDllVersion(dllName, versionID);
            }
            catch (WebException e)
            {
                // keine Autorisierungsangaben
                if (isProxyAuthRequired(e))
                {
                    try
                    {
                        if (ws.Proxy != null)
                            ws.Proxy.Credentials = new NetworkCredential(User, Password);

                        // The retry sends the same name and version pair once more, now with proxy
                        // credentials set.
                        return ws.checkDllVersion(dllName, versionID);
                    }
                    catch (System.Exception ex)
                    {
                        User = "";
                        Password = "";
                        throw ex;                         
                    }
                }
                else
                    throw new IXVOROHttpException("Exception: " + e.Message);
            }
            catch (SoapException e)
            {
                if (e.Code.Name.Equals("BelegWSException"))
                    handleWSException(e.Detail.InnerText);
                else
                    throw new IXVOROHttpException(e.Message);
            }
            catch (System.Exception e)
            {
                throw new IXVOROHttpException("RemoteException: " + e.Message);
            }           
            // Reached only when handleWSException absorbed a fault with code 0, so such a fault
            // counts as a successful version check.
            return true;              
        }
        #endregion        
        // Wertet eine Ausnahme aus, die vom Webservice generiert worden ist.
        // Der Code des WebServicefehlers wird in einen spezifischen Fehlertext übersetzt, der
        // entsprechend auf eine BedienungsException gemappt wird.
        private void handleWSException(string errText)
        {
            // Fault texts have the form "code,message": "12,Beleg gesperrt" becomes the
            // IXVOROHttpException "Beleg gesperrt Fehlercode: 12". "0,…" returns normally, and the
            // caller then falls through to its default return value.
            try
            {
                int pos = errText.IndexOf(",");
                // pos > 0 also sends a text that starts with a comma to the else branch, where the
                // whole text becomes the message.
                if (pos > 0)
                {
                    // The part before the first comma must be an integer; a text such as "abc,x"
                    // makes int.Parse throw FormatException, which the last catch turns into a
                    // IXVOROHttpException with the full text.
                    int nCode = int.Parse(errText.Substring(0, pos - 0));
                    if (nCode != 0)
                        throw new IXVOROHttpException(errText.Substring(pos + 1) + " Fehlercode: " + nCode);
                }
                else
                    throw new IXVOROHttpException(errText);
            }
            catch (IXVOROHttpException e)
            {
                // The IXVOROHttpException built above is passed on, so the general catch below does
                // not wrap it a second time.
                throw e;
            }
            catch (System.Exception e)
            {
                // Any other failure, such as a null detail text or a number that does not parse,
                // ends as a IXVOROHttpException with the full fault text.
                throw new IXVOROHttpException(errText);
            }
        }


    }
}

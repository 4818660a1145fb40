/*
 * Resolves an upload address by following HTTPS redirects, then posts byte data or downloads files
 * over HTTP. Each request carries a shared cookie collection, an optional proxy and a client
 * certificate, and redirect probes also carry the configured credentials. The constructor fixes
 * the start address, redirect limit and code page from its argument and from INI settings, and
 * GetUploadUrl then walks the redirects from that address into m_HttpUri. Every request built by
 * PrepareRequest first runs its own redirect probe through GetRedirectUri, which merges response
 * cookies into the shared collection and sets the redirection flag. Most methods assert
 * unrestricted permissions for their body and revert the assert at the end.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.IO;
using TORDEREL.IXVORO;
using TORDEREL.IXVORO.Contracts;
using System.Diagnostics;
using System.Net.Security;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;

namespace TORDEREL.IXVORO {
    public class HttpTransfer2 {
        /// <summary>
        /// Set after a TLS trust failure in GetRedirectUri; the next read of
        /// authenticateCertificate resets the certificate store once and clears this flag again.
        /// </summary>
        private bool invalidateCert = false;

        /// <summary>
        /// True only when the latest GetRedirectUri call followed a redirect to an HTTPS target;
        /// every other outcome of that call sets it to false, including a call made inside
        /// PrepareRequest.
        /// </summary>
        public bool RedirectionDone {
            get {
                return _RedirectionDone;
            }
        }

        /// <summary>
        /// Reads from the static store that all instances share, so a reset triggered by one
        /// instance changes the certificate for every instance.
        /// </summary>
        private System.Security.Cryptography.X509Certificates.X509Certificate authenticateCertificate {
            get {
                if (invalidateCert == true) {
                    certifications.Reset();
                    invalidateCert = false;
                }

                return certifications.Certificate;
            }
        }


        /// <summary>
        /// Start address; a non-empty constructor argument replaces it, and a non-empty INI URL
        /// setting replaces both.
        /// </summary>
        string TEST_URL = "http://documents.example/ibw/servlet/Upload";

        /// <summary>
        /// Set by GetUploadUrl to the start address or to the last target reached in the redirect
        /// chain.
        /// </summary>
        public System.Uri m_HttpUri;
        /// <summary>
        /// Extra hops GetUploadUrl may follow after the first one; zero means at most one hop.
        /// </summary>
        private int m_maxRedirect = 0;

        /// <summary>
        /// Holds cookies from responses and from callers; it is created lazily, so it stays null
        /// until the first cookie arrives, and it is then added to every later request.
        /// </summary>
        private System.Net.CookieCollection cookieCollection;
        /// <summary>
        /// Set by ConfigProxy; while null, requests keep the default proxy handling of
        /// HttpWebRequest.
        /// </summary>
        private System.Net.IWebProxy proxy;
        private System.Net.NetworkCredential myNetworkCredential;
        private bool _RedirectionDone = false;

        private static Certifications certifications = new Certifications();

        /// <summary>
        /// Windows code page 1252 unless the INI CODEPAGE setting replaces it.
        /// </summary>
        int codePage = 1252;

        /// <summary>
        /// MAXREDIRECT and CODEPAGE go through int.Parse, so a non-numeric INI value throws
        /// FormatException and the object is not created.
        /// </summary>
        public HttpTransfer2(string txtUrl) {
            if (!"".Equals(txtUrl)) {
                TEST_URL = txtUrl;
            }

            string url = IxvoroToolSingleton.getInstance().getIxvoroIniString("URL");
            if (!url.Equals("")) {
                TEST_URL = url;
            }

            string maxredirect = IxvoroToolSingleton.getInstance().getIxvoroIniString("MAXREDIRECT");
            if (!maxredirect.Equals("")) {
                m_maxRedirect = int.Parse(maxredirect);
            }

            // Codepage für die Http-Übertragung
            string codePageStr = IxvoroToolSingleton.getInstance().getIxvoroIniString("CODEPAGE");
            if (!codePageStr.Equals("")) {
                codePage = int.Parse(codePageStr);
            }
        }

        public void ConfigProxy(IWebProxy p) {
            // Assert lets the body run with unrestricted code-access permissions whatever the
            // callers hold, until RevertAssert below.
            PermissionSet perm = new PermissionSet(System.Security.Permissions.PermissionState.Unrestricted);
            perm.Assert();
              try {
                proxy = p;
            } catch (Exception ex) {
                // vernachlässigen:
                // Proxy einfach nicht nutzen!
                LogFile.getLogger().Log(LevTypes.Error, "ConfigProxy-Exception!" + ex.Message, ex);
            }
            System.Security.CodeAccessPermission.RevertAssert();
        }

        /// <summary>
        /// These credentials are only set on the redirect probes in GetRedirectUri, not on the
        /// request that PrepareRequest returns.
        /// </summary>
        public void setCredentials(NetworkCredential nc) {
            myNetworkCredential = nc;
        }

        /// <summary>
        /// Splits on every '=' but uses only the first two pieces: "sid=a=b" gives name sid and
        /// value a, and "sid" gives a cookie with no value. Any failure, such as a name the Cookie
        /// class rejects, is swallowed and the cookie is dropped.
        /// </summary>
        public void AddCookie(string cookieKeyAndValue) {
            PermissionSet perm = new PermissionSet(System.Security.Permissions.PermissionState.Unrestricted);
            perm.Assert();
            try {
                Cookie cookie = new Cookie();

                string[] halves = cookieKeyAndValue.Split('=');
                string key = halves[0];
                cookie.Name = key;
                if (halves.Length > 1) {
                    string value = halves[1];
                    cookie.Value = value;
                }
                // Version 0 marks the cookie as the original Netscape format.
                cookie.Version = 0;

                if (cookieCollection == null) {
                    cookieCollection = new CookieCollection();
                }
                cookieCollection.Add(cookie);
            }
            catch (Exception) {
                // Cookies einfach vernachlaessigen
            }
            System.Security.CodeAccessPermission.RevertAssert();
        }

        public void AddCookie(Cookie cookie) {
            PermissionSet perm = new PermissionSet(System.Security.Permissions.PermissionState.Unrestricted);
            perm.Assert();
            try {
                if (cookieCollection == null) {
                    cookieCollection = new CookieCollection();
                }
                cookieCollection.Add(cookie);
            }
            catch (Exception) {
                // Cookies einfach vernachlaessigen
            }
            System.Security.CodeAccessPermission.RevertAssert();
        }

        /// <summary>
        /// Called with the response cookies after each redirect probe and each POST, so cookies set
        /// by the server travel with later requests.
        /// </summary>
        public void AddCookieCollection(CookieCollection cookies) {
            PermissionSet perm = new PermissionSet(System.Security.Permissions.PermissionState.Unrestricted);
            perm.Assert();
            try {
                if (cookieCollection == null) {
                    cookieCollection = new CookieCollection();
                }
                cookieCollection.Add(cookies);
            }
            catch (Exception) {
                // Cookies einfach vernachlaessigen
            }
            System.Security.CodeAccessPermission.RevertAssert();
        }

        /// <summary>
        /// Makes one GetRedirectUri call, then up to m_maxRedirect more while each hop keeps
        /// redirecting to HTTPS. With m_maxRedirect 2 and a server that redirects four times, three
        /// hops are followed and m_HttpUri ends at the third target. If the first hop does not
        /// redirect, m_HttpUri stays at the start address. Any exception is logged and rethrown.
        /// </summary>
        public void GetUploadUrl() {
            LogFile.getLogger().Log("Http-Uri: " + TEST_URL);
            try {
                // Erzeugung eines Uri-Objektes, Check ob korrekten Uri gefunden wurde
                m_HttpUri = new Uri(TEST_URL);

                Uri newUri = GetRedirectUri(m_HttpUri);
                if (_RedirectionDone == true) {
                    for (int i = 0; ((_RedirectionDone == true) && (i < m_maxRedirect)); i++) {
                        newUri = GetRedirectUri(newUri) ?? newUri;
                    }
                    m_HttpUri = newUri;
                    LogFile.getLogger().Log("Redirection is done to: " + m_HttpUri.ToString());
                } else {
                    LogFile.getLogger().Log("Redirection is not yet done! " + m_HttpUri.ToString());
                }
            }
            catch (Exception ex) {
                LogFile.getLogger().Log(LevTypes.Error, "WebException in GetUploadUrl()! " + ex.ToString(), ex);
                throw (ex);
            }
        }

        /// <summary>
        /// Fetches uri with GET after PrepareRequest has probed it for one redirect, and reads the
        /// body to its end, with or without a length header. On any failure the response is closed
        /// and the error is rethrown inside a IXVOROHttpException tagged GetFileViaHttp.
        /// </summary>
        public byte[] GetFileViaHttp(string uri) {
            // Erzeugung eines Streams, wenn moeglich
            PermissionSet perm = new PermissionSet(System.Security.Permissions.PermissionState.Unrestricted);
            perm.Assert();

            HttpWebResponse myHttpWebResponse = null;
            byte[] returnByteArray = null;
            
            try {
                HttpWebRequest myHttpWebRequest = PrepareRequest(uri);

                // Die Anfrage-Pipe ueber den Server laden
                myHttpWebResponse = (HttpWebResponse)(myHttpWebRequest.GetResponse());

                // Das Ergebnis wird einem Byte-Array zugeordnet und zurueckgegeben
                MemoryStream body = new MemoryStream();
                myHttpWebResponse.GetResponseStream().CopyTo(body);
                returnByteArray = body.ToArray();
                myHttpWebResponse.Close();
            }
            catch (Exception ex) {
                if (myHttpWebResponse != null) {
                    myHttpWebResponse.Close();
                }
                throw new IXVOROHttpException(ex, "GetFileViaHttp");
            }
            System.Security.CodeAccessPermission.RevertAssert();
            return returnByteArray;
        }

        private byte[] RemoveHeader(byte[] data) {
            PermissionSet perm = new PermissionSet(System.Security.Permissions.PermissionState.Unrestricted);
            perm.Assert();

            byte[] nache = null;
            try {
                // -> filtern des "200 OK" am Anfang des Headers
                // -> zurueckgeben des restlichen Body der Response als Byte-Array

                string s = Convert.ToString(data);
                Regex myRegex = new Regex(@"\r\n\r\n");
                string[] resultStrings = myRegex.Split(s);
                Regex httpStatus = new Regex("200 OK");
                if (httpStatus.IsMatch(resultStrings[0], 0)) {
                    string rest = resultStrings[1];
                    nache = Encoding.ASCII.GetBytes(rest);
                }
            }
            catch (Exception) {
                // nicht weiter betrachten
            }
            System.Security.CodeAccessPermission.RevertAssert();
            return nache;
        }

        /// <summary>
        /// Posts data to uri after one redirect probe and returns true once the server has answered
        /// 200 OK and the body has been read. Response cookies join the shared collection before
        /// the status check, so they are kept even when a non-OK status throws IXVOROHttpException
        /// with the code and reason. An IOException is wrapped in IXVOROHttpException, and other
        /// exceptions propagate.
        /// </summary>
        public bool SendToServer(byte[] data, string uri) {
            // Erzeugung eines Streams, wenn moeglich
            PermissionSet perm = new PermissionSet(System.Security.Permissions.PermissionState.Unrestricted);
            perm.Assert();
            bool success = false;

            HttpWebRequest request = null;
            
            request = PrepareRequest(uri);

            try {
                // ContentLength has to be set before GetRequestStream is called, and it has to
                // match the number of bytes written below.
                request.ContentLength = data.Length;
                request.Method = "POST";
                HttpStatusCode code;

                Stream OutStream = null;
                HttpWebResponse response = null;
                try {
                    OutStream = request.GetRequestStream();
                    OutStream.Write(data, 0, data.Length);
                    OutStream.Flush();
                    OutStream.Close();

                    // Die Anfrage-Pipe ueber den Server laden
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (ProtocolViolationException pve) {
                    string msg = pve.Message;
                    Exception pveIE = pve.InnerException;
                    string pveST = pve.StackTrace;
                    throw;
                }

                // der letzte Eintrag in der Collection enthält den aktuellen Cookie
                // ggf bei Wiederholung wird der aktuelle Cookie dem Request angehängt
                CookieCollection cc = response.Cookies;
                if (cc != null) {
                    AddCookieCollection(cc);
                }

                Stream ResponseStream = response.GetResponseStream();
                code = response.StatusCode;

                if (code != HttpStatusCode.OK) {
                    string desc = response.StatusDescription;
                    string msg = "HTTP-Status: " + code + "\n\rGrund:" + desc;
                    throw new IXVOROHttpException(msg);
                }

                byte[] resp = null;
                // Reading the body to its end, with or without a length header, completes the
                // exchange, but its bytes are not passed back to the caller.
                string t = response.ContentType;
                MemoryStream body = new MemoryStream();
                ResponseStream.CopyTo(body);
                resp = body.ToArray();
                ResponseStream.Close();
                success = true;
            }
            catch (IOException ex) {
                throw new IXVOROHttpException(ex.Message);
            }

            System.Security.CodeAccessPermission.RevertAssert();
            return success;
        }

        /// <summary>
        /// Error-Handling vorher setzen!
        /// </summary>
        private HttpWebRequest PrepareRequest(string uri) {
            // Erzeugung eines Streams, wenn moeglich
            PermissionSet perm = new PermissionSet(System.Security.Permissions.PermissionState.Unrestricted);
            perm.Assert();

            HttpWebRequest myRequest = null;
            try {
                // GetRedirectUri sends a full request to uri first and returns the HTTPS redirect
                // target, or uri itself when the server does not redirect; the real request then
                // goes to that result, and to uri when the target is not HTTPS (null).
                Uri redirUri = GetRedirectUri(new Uri(uri)) ?? new Uri(uri);

                // Erzeugung eines HTTP-Request-Objektes
                myRequest = (HttpWebRequest)System.Net.WebRequest.Create(redirUri);
                // Proxy aktivieren, wenn konfiguriert:
                if (proxy != null) {
                    myRequest.Proxy = proxy;
                }
                // Each request gets a fresh container filled with the shared cookies, scoped to
                // redirUri.
                myRequest.CookieContainer = new CookieContainer();

                CookieContainer cookieContainer = myRequest.CookieContainer;
                if (cookieContainer == null) {
                    cookieContainer = new CookieContainer();
                }
                if (cookieCollection != null) {
                    cookieContainer.Add(redirUri, cookieCollection);
                }
                // Reading the certificate may reset the shared store if a trust failure was
                // flagged earlier; a null certificate is not attached.
                if (authenticateCertificate != null) {
                    myRequest.ClientCertificates.Add(authenticateCertificate);
                }
            }
            catch (IOException ex) {
                // Only IOException is wrapped; other exceptions, such as a WebException from the
                // redirect probe, propagate unchanged.
                throw new IXVOROHttpException(ex, "PrepareRequest()");
            }
            System.Security.CodeAccessPermission.RevertAssert();

            return myRequest;
        }

        /// <summary>
        /// Sends one request to myUri with automatic redirects turned off, so a 3xx answer comes
        /// back as a response instead of being followed. It returns the Location target when that
        /// is HTTPS, null when a redirect points elsewhere, and myUri unchanged when the status is
        /// not a redirect, and it sets _RedirectionDone to true only in the first case.
        /// </summary>
        private Uri GetRedirectUri(Uri myUri) {
            Uri redirUri = myUri;
            LogFile.getLogger().Log(LevTypes.Information, "Try to redirect with Uri: " + myUri);

            HttpWebRequest httpReq = (HttpWebRequest)System.Net.WebRequest.Create(myUri);
            HttpWebResponse myHttpWebResponse = null;

            bool isRedirect = false;

            try {

                httpReq.AllowAutoRedirect = false;
                // With PreAuthenticate off, credentials are sent only after the server asks for
                // them.
                httpReq.PreAuthenticate = false;

                if (proxy != null) {
                    httpReq.Proxy = proxy;
                }
                // ggf notwendige Credentials -> Proxy
                if (myNetworkCredential != null) {
                    httpReq.Credentials = myNetworkCredential;
                }

                CookieContainer cookieContainer = httpReq.CookieContainer;
                if (cookieContainer == null) {
                    cookieContainer = httpReq.CookieContainer = new CookieContainer();
                }
                if (cookieCollection != null) {
                    cookieContainer.Add(redirUri, cookieCollection);
                }

                // Clearing first means the probe carries exactly the current certificate.
                httpReq.ClientCertificates.Clear();
                httpReq.ClientCertificates.Add(authenticateCertificate);

                try {
                    myHttpWebResponse = (HttpWebResponse)(httpReq.GetResponse());
                } catch (WebException e) {
                    LogFile.getLogger().Log(LevTypes.Error, "WebException!" + e.Message, e);
                    // On a TLS trust failure, the flag makes the certificate getter reset the
                    // shared store, and GetResponse is called once more with the certificate it
                    // then yields. A second failure propagates, and any other WebException is
                    // rethrown.
                    if (e.Status == WebExceptionStatus.TrustFailure) {
                        httpReq.ClientCertificates.Clear();
                        invalidateCert = true;
                        httpReq.ClientCertificates.Add(authenticateCertificate);
                        myHttpWebResponse = (HttpWebResponse)(httpReq.GetResponse());
                    } else {
                        throw e; // rethrow if necessary
                    }

                }
            }
            catch (WebException ex) {
                throw ex;
            }

            // der letzte Eintrag in der Collection enthält den aktuellen Cookie
            // ggf bei Wiederholung wird der aktuelle Cookie dem Request angehängt
            CookieCollection cc = myHttpWebResponse.Cookies;
            if (cc != null) {
                AddCookieCollection(cc);
            }

            System.Net.HttpStatusCode code = myHttpWebResponse.StatusCode;
            // Statuses 301, 302, 303, 304, 306 and 307 count as redirects; every other status,
            // including 200, ends the chain.
            switch (code) {
                case HttpStatusCode.MovedPermanently:
                case HttpStatusCode.Found:
                case HttpStatusCode.SeeOther:
                case HttpStatusCode.NotModified:
                case HttpStatusCode.Unused:
                case HttpStatusCode.TemporaryRedirect:
                    isRedirect = true;
                    break;
                default:
                    isRedirect = false; 
                    break;
            }

            if (isRedirect == true) {
                // Location is parsed as an absolute URI; a relative value makes the Uri
                // constructor throw UriFormatException.
                string redirResponse = myHttpWebResponse.GetResponseHeader("Location");
                Uri newUri = new Uri(redirResponse);

                // Only HTTPS targets are followed: an https target is returned and sets the flag,
                // while an http target returns null and clears it.
                if (newUri.Scheme == Uri.UriSchemeHttps) {
                    redirUri = newUri;
                    _RedirectionDone = true;
                    LogFile.getLogger().Log(LevTypes.Information, "redirect to: " + redirUri);
                } else {
                    redirUri = null;
                    LogFile.getLogger().Log(LevTypes.Information, "Not Redirected!");
                    _RedirectionDone = false;
                }
            } else {
                _RedirectionDone = false;
            }
            myHttpWebResponse.Close();
            return redirUri;
        }
    }
}

/*
 * The multipart/form-data POST of one file that HttpTransfer fills and sends: the text fields set
 * with setField (last value wins, null fields are left out) in the chosen code page, then the file
 * part. The constructor does not touch the network. sendFile sends with the given proxy, cookies,
 * client certificate (if any), timeout in seconds, write buffering and chunking, copies the file in
 * BufferSize pieces while reporting on progress bar 1, and keeps the reply text and cookies. A
 * transport failure becomes IXVOROWebException (which the caller retries); a cancel through the
 * progress window or abort() becomes IXVOROCancelProgress.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using TORDEREL.IXVORO.Contracts;

namespace TORDEREL.IXVORO
{
	internal class MultipartForm
	{
		private Uri uri;
		private X509Certificate certificate;
		private IWebProxy proxy;
		private CookieCollection cookies;
		private bool bProgress;
		private IProgressCallback progress;
		private int timeout;
		private bool writeBuffering;
		private bool sendChunked;
		/// <summary>
		/// The same encoding is used for the field text, the boundary lines, the charset in the
		/// header and the reading of the reply. Call setCodePage before sendFile for it to take
		/// effect.
		/// </summary>
		private Encoding encoding = Encoding.GetEncoding(1252);
		private string contentType = "application/octet-stream";
		private NameValueCollection fields = new NameValueCollection();
		/// <summary>
		/// The running request is held here so that abort(), called from another thread, can cancel
		/// it.
		/// </summary>
		private HttpWebRequest request = null;
		private bool aborted = false;

		public int BufferSize = 20480;
		public string ResponseText = "";
		public CookieCollection cookieCol = null;

		public MultipartForm(Uri uri, X509Certificate certificate, IWebProxy proxy, CookieCollection cookies, bool bProgress,
			IProgressCallback progress, int timeout, bool writeBuffering, bool sendChunked)
		{
			this.uri = uri;
			this.certificate = certificate;
			this.proxy = proxy;
			this.cookies = cookies;
			// If progress is null, bProgress is forced to false, so the later progress calls never
			// use a null callback.
			this.bProgress = bProgress && progress != null;
			this.progress = progress;
			this.timeout = timeout;
			this.writeBuffering = writeBuffering;
			this.sendChunked = sendChunked;
		}

		public void setCodePage(int codePage)
		{
			encoding = Encoding.GetEncoding(codePage);
		}

		public void setField(string name, string value)
		{
			// Set replaces an earlier value of the same name, so the last value wins.
			fields.Set(name, value);
		}

		public void setContentType(string ext)
		{
			// ext is expected without a dot. "PDF" gives application/pdf, while ".pdf" falls
			// through to octet-stream. A null ext throws.
			switch (ext.ToLower())
			{
				case "pdf": contentType = "application/pdf"; break;
				case "tif":
				case "tiff": contentType = "image/tiff"; break;
				case "jpg":
				case "jpeg": contentType = "image/jpeg"; break;
				case "png": contentType = "image/png"; break;
				case "xml": contentType = "text/xml"; break;
				case "zip": contentType = "application/zip"; break;
				default: contentType = "application/octet-stream"; break;
			}
		}

		public void abort()
		{
			aborted = true;
			// A local copy is taken because sendFile's finally may set request to null between the
			// check and the Abort call.
			HttpWebRequest r = request;
			if (r != null)
			{
				r.Abort();
			}
		}

		public void sendFile(string path)
		{
			string boundary = "----------" + DateTime.Now.Ticks.ToString("x");
			MemoryStream head = new MemoryStream();
			foreach (string name in fields.AllKeys)
			{
				if (fields[name] == null)
					continue;
				Write(head, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + name + "\"\r\n\r\n" + fields[name] + "\r\n");
			}
			// The file part always has the name ibw_upload_file1, and only the file name is sent,
			// without the directory.
			Write(head, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"ibw_upload_file1\"; filename=\"" + Path.GetFileName(path)
				+ "\"\r\nContent-Type: " + contentType + "\r\n\r\n");
			// The leading CRLF ends the file bytes before the closing boundary.
			byte[] tail = encoding.GetBytes("\r\n--" + boundary + "--\r\n");

			try
			{
				using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
				{
					request = (HttpWebRequest)WebRequest.Create(uri);
					request.Method = "POST";
					request.ContentType = "multipart/form-data; boundary=" + boundary + "; charset=" + encoding.WebName;
					if (proxy != null)
						request.Proxy = proxy;
					request.CookieContainer = new CookieContainer();
					if (cookies != null)
						request.CookieContainer.Add(uri, cookies);
					if (certificate != null)
						request.ClientCertificates.Add(certificate);
					// timeout is given in seconds, so 30 becomes 30000 ms for both the connection
					// and each read or write.
					request.Timeout = timeout * 1000;
					request.ReadWriteTimeout = timeout * 1000;
					request.AllowWriteStreamBuffering = writeBuffering;
					request.SendChunked = sendChunked;
					// The declared length must equal the bytes actually written. For example, a
					// 300-byte head, a 10000-byte file and a 20-byte tail give 10320.
					if (!sendChunked)
						request.ContentLength = head.Length + file.Length + tail.Length;

					if (bProgress)
					{
						progress.Begin(1, 0, 100);
						progress.SetText(1, path);
					}
					using (Stream stream = request.GetRequestStream())
					{
						head.WriteTo(stream);
						byte[] buffer = new byte[BufferSize];
						long sent = 0;
						int n;
						while ((n = file.Read(buffer, 0, buffer.Length)) > 0)
						{
							// The cancel is checked before every buffer is written. The exception
							// leaves the request stream and the file through their using blocks.
							if (aborted || (bProgress && progress.IsAborting))
								throw new IXVOROCancelProgress("Die Übertragung der Datei: " + path + " wurde abgebrochen!");
							stream.Write(buffer, 0, n);
							sent += n;
							if (bProgress)
								progress.StepTo(1, (int)(sent * 100 / Math.Max(file.Length, 1)));
						}
						stream.Write(tail, 0, tail.Length);
					}

					using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
					using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
					{
						ResponseText = reader.ReadToEnd();
						cookieCol = response.Cookies;
					}
				}
			}
			catch (WebException we)
			{
				// Abort makes the request fail with a WebException, and the aborted flag tells
				// that cancel apart from a transport error. IXVOROCancelProgress thrown inside the
				// try is not a WebException, so it passes through unchanged.
				if (aborted)
					throw new IXVOROCancelProgress("Die Übertragung der Datei: " + path + " wurde abgebrochen!");
				throw new IXVOROWebException(we.Message);
			}
			finally
			{
				// Clearing the request stops a later abort() from acting on a request that has
				// already finished.
				request = null;
			}
		}

		private void Write(Stream stream, string text)
		{
			byte[] bytes = encoding.GetBytes(text);
			stream.Write(bytes, 0, bytes.Length);
		}
	}
}

/*
 * Stand-in server (not part of the product): a small local replacement for the upload servlet and
 * the SOAP archive web service (IbwWSService) that TORDEREL.IXVORO.Http talks to, so the client can
 * run and be tested on this machine. It listens on 127.0.0.1 with HttpListener:
 *   GET  (any path)                 200, answers the client's redirect probe and ping
 *   POST multipart/form-data        stores the upload and answers "IXVORO;..." (UploadHandler)
 *   POST text/xml (SOAP 1.1)        answers the archive operations from the data folder (SoapHandler)
 * Start:  mono TORDEREL.IXVORO.StandInServer.exe [<port> [<storeDir> [<dataDir>]]]
 * Defaults: port 8089, <exe folder>/StandInServer.store, <exe folder>/StandInServer.data (the build
 * copies stubs/Server/data there). Once listening it prints one line "READY http://127.0.0.1:<port>/ ..."
 * on stdout and nothing more; each request is logged as one line in <storeDir>/server.log. It runs
 * until the process is killed.
 */
namespace TORDEREL.IXVORO.StandInServer
{
    using System;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Threading;

    class Program
    {
        static string storeDir;

        static int Main(string[] args)
        {
            string exeDir = AppDomain.CurrentDomain.BaseDirectory;
            int port = args.Length > 0 ? int.Parse(args[0]) : 8089;
            storeDir = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(exeDir, "StandInServer.store"));
            string dataDir = Path.GetFullPath(args.Length > 2 ? args[2] : Path.Combine(exeDir, "StandInServer.data"));
            Directory.CreateDirectory(storeDir);

            Archiv archiv = new Archiv(dataDir, storeDir);
            UploadHandler upload = new UploadHandler(archiv);
            SoapHandler soap = new SoapHandler(archiv);

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("READY http://127.0.0.1:" + port + "/ store=" + storeDir + " data=" + dataDir);

            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(delegate { Handle(ctx, upload, soap); });
            }
        }

        static void Handle(HttpListenerContext ctx, UploadHandler upload, SoapHandler soap)
        {
            HttpListenerRequest req = ctx.Request;
            string info = req.HttpMethod + " " + req.Url.PathAndQuery;
            try
            {
                string type = req.ContentType ?? "";
                if (req.HttpMethod == "POST" && type.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase))
                    info += " -> " + upload.Handle(ctx);
                else if (req.HttpMethod == "POST")
                    info += " -> " + soap.Handle(ctx);
                else
                    Reply(ctx.Response, 200, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes("IXVORO stand-in server"));
            }
            catch (Exception e)
            {
                info += " -> 500 " + e;
                try { Reply(ctx.Response, 500, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(e.Message)); }
                catch (Exception) { }
            }
            lock (typeof(Program))
                File.AppendAllText(Path.Combine(storeDir, "server.log"), DateTime.Now.ToString("HH:mm:ss ") + info + Environment.NewLine);
        }

        internal static void Reply(HttpListenerResponse resp, int status, string contentType, byte[] body)
        {
            resp.StatusCode = status;
            resp.ContentType = contentType;
            resp.ContentLength64 = body.Length;
            resp.OutputStream.Write(body, 0, body.Length);
            resp.OutputStream.Close();
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Tests.Shared
{
    /// <summary>
    /// The stand-in upload and archive server for the test projects that send: started from the
    /// run folder on a free port with its own store folder, until disposed.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public readonly int Port;
        private readonly Process server;

        /// <summary>A port of this machine that nothing listens on.</summary>
        public static int FreePort()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            return port;
        }

        public StandIn(string run, string store)
        {
            Port = FreePort();
            server = Process.Start(new ProcessStartInfo("mono", "TORDEREL.IXVORO.StandInServer.exe " + Port + " \"" + store + "\"")
            {
                WorkingDirectory = run, UseShellExecute = false, RedirectStandardOutput = true
            });
            Assert.StartsWith("READY", server.StandardOutput.ReadLine());
        }

        /// <summary>Points URL and URLWS of the program folder's IXVORO.INI at the server.</summary>
        public void WriteIni(string prog)
        {
            File.WriteAllText(Path.Combine(prog, "IXVORO.INI"), "[IXVORO]\nURL=http://127.0.0.1:" + Port + "/ibw/servlet/Upload\n"
                + "URLWS=http://127.0.0.1:" + Port + "/ibwWS2/services/IbwWSService\nUSEEMPTYPROXY=1\n");
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
        }
    }
}

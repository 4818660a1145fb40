using System;
using System.IO;
using System.Linq;
using TORDEREL.IXVORO.ServiceLib;

namespace Tests.Shared
{
    /// <summary>
    /// The fixtures' setup: a temp folder of their own, the checkout's run folder, a copy of its
    /// parts in Prog (so that an IXVORO.INI there does not meet the other test projects' one in
    /// run/), the user folders and the smart-card stand-in's test certificate, the log level, the
    /// parts loaded as the programs load them.
    /// </summary>
    public class ProgramFolder : IDisposable
    {
        public readonly string Temp, Prog;

        public ProgramFolder(string name)
        {
            Temp = Path.Combine(Path.GetTempPath(), name + "-" + Guid.NewGuid().ToString("N"));
            Prog = Path.Combine(Temp, "prog");
            Directory.CreateDirectory(Temp);
        }

        /// <summary>The checkout holding run/ and stubs/.</summary>
        public static string Root
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "run")))
                    dir = Path.GetDirectoryName(dir);
                return dir;
            }
        }

        public static string Run => Path.Combine(Root, "run");

        /// <summary>Copies the run folder's parts into Prog.</summary>
        public void Copy()
        {
            Directory.CreateDirectory(Prog);
            foreach (string f in Directory.GetFiles(Run).Where(f => f.EndsWith(".dll") || f.EndsWith(".exe") || f.EndsWith(".config") || f.EndsWith(".so")))
                File.Copy(f, Path.Combine(Prog, Path.GetFileName(f)));
        }

        /// <summary>The user folders below Temp and the smart-card stand-in's certificate, for this process and the ones it starts.</summary>
        public void User()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Temp, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Temp, "local"));
            Environment.SetEnvironmentVariable("IXVORO_SMARTCARD_CERT", Path.Combine(Root, "stubs", "native", "smartcard-test.der"));
        }

        /// <summary>TORDEREL.IXVORO.Log.xml in Prog: what is logged up to the level.</summary>
        public void Log(int level)
        {
            File.WriteAllText(Path.Combine(Prog, "TORDEREL.IXVORO.Log.xml"), "<Logging><Domain Name=\"TORDEREL.IXVORO.Upload\"><Level>" + level + "</Level><ExactLevelMatch>false</ExactLevelMatch></Domain></Logging>");
        }

        public static void Load(string dir, params string[] dlls)
        {
            foreach (string dll in dlls)
                MyServiceProvider.getInstance().LoadDll(dir, dll);
        }

        public T Get<T>()
        {
            return (T)MyServiceProvider.getInstance().GetService(typeof(T));
        }

        public virtual void Dispose()
        {
            Directory.Delete(Temp, true);
        }
    }
}

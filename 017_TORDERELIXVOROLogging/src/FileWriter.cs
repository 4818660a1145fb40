/*
 * Writes log lines to a text file under the user's application data folder, after the base class
 * has read the level settings. The constructor runs Init, which loads the configuration, creates
 * the log folder and fixes the file path. Only when all of that succeeds does isInit become true;
 * until then every write is silently dropped. The base class decides by level whether LogThis is
 * reached, and LogThis formats the message and passes it to WriteLine.
 */
namespace TORDEREL.IXVORO.Logging
{
    using TORDEREL.IXVORO.Contracts;
    using TORDEREL.IXVORO.ServiceLib;
    using System;
    using System.IO;
    using System.Reflection;

    [ServiceAttribute(LazyCreation=true, Promote=true)]
    internal class FileWriter : GenericWriter, ILogging
    {
        /// <summary>
        /// Serializes appends so that concurrent callers don't interleave lines or collide on the
        /// open file.
        /// </summary>
        private object _lockFWObject = new object();
        private bool isInit;
        private string m_sFile;

        internal FileWriter(IServiceProvider provider) : base("TORDEREL.IXVORO.txt")
        {
            this.Init();
        }

        internal FileWriter(string sDomain) : base(sDomain)
        {
            this.Init();
        }

        public void Init()
        {
            try
            {
                if (!this.isInit)
                {
                    // The configuration is read from the executing assembly's folder, while the
                    // log itself goes to application data.
                    string exeDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    this.Init(exeDir);
                    string m_sDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    m_sDir = m_sDir + @"\TORDEREL\DATEN\Belegtransfer\LOG\V1.0";
                    if (!Directory.Exists(m_sDir))
                    {
                        Directory.CreateDirectory(m_sDir);
                    }
                    this.m_sFile = Path.Combine(m_sDir, "TORDEREL.IXVORO.txt");
                    this.WriteLine("\n>> " + DateTime.Now.ToString("F") + ", file: " + this.m_sFile + "\n");
                    this.isInit = true;
                }
            }
            catch (Exception)
            {
            }
        }

        public override void LogThis(int iLevel, string sMsg, Exception ex)
        {
            if (this.isInit)
            {
                // Any failure in Init, such as an uncreatable folder, is swallowed and leaves
                // isInit false.
                string sMessageTxt = sMsg;
                if (ex != null)
                {
                    // Example: message "Upload" with an exception "Disk full" gives "Upload -
                    // Exception: Disk full"; an empty message gives "Exception: Disk full".
                    if (sMessageTxt.Length > 0)
                    {
                        sMessageTxt = sMessageTxt + " - ";
                    }
                    sMessageTxt = sMessageTxt + "Exception: " + ex.Message;
                }
                this.WriteLine("{" + base.GetFormattedCallerInfo() + "} " + sMessageTxt);
            }
        }

        private void WriteLine(string sMsg)
        {
            lock (this._lockFWObject)
            {
                if (this.isInit)
                {
                    // The file is opened and closed for every line, so it is not held open between
                    // entries; AppendText creates it if it is missing.
                    StreamWriter SW = File.AppendText(this.m_sFile);
                    SW.WriteLine(sMsg);
                    SW.Close();
                }
            }
        }
    }
}

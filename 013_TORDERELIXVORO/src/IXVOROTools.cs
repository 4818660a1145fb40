/*
 * Provides shared utilities behind the tools interface: saving and restoring remembered
 * message-box answers through a manager service loaded at run time, reading and writing keys in
 * one INI section, formatting byte counts, drawing random bytes in a range, checking alphanumeric
 * input, and saving text, XML or raw bytes to disk. getInstance returns one lazily built static
 * instance. The service framework can build further instances through the provider constructor.
 * Each instance resolves its own message-box service at construction, and the save methods use it
 * for overwrite and read-only prompts. The INI file object is static and shared by every instance
 * once it has been resolved.
 */
using System;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;
using System.IO;
using System.Xml;
using System.Text.RegularExpressions;
using System.Text;
using System.Security.Cryptography ;
using TORDEREL.IXVORO.ServiceLib;
using TORDEREL.IXVORO.Contracts;



namespace TORDEREL.IXVORO
{
    /// <summary>
    /// Summary description for IXVOROTools.
    /// </summary>
    [ServiceAttribute(LazyCreation=true, Promote=true)]
    class IXVOROTools : IMyIxvoroTools
    {
        
        //Belegtransfer
        public static String _HEADER_ = "Belegtransfer V.3.2";
        
        /// <summary>
        /// Created on the first getIniFile call and reused for the rest of the process; shared by
        /// all instances.
        /// </summary>
        private static IniFile iniFile = null;
        /// <summary>
        /// Backing field for getInstance; the provider constructor does not set it.
        /// </summary>
        private static IXVOROTools ixvoroTool = null;
        /// <summary>
        /// Message-box service used by the save methods for the overwrite confirmation and the
        /// read-only error; if the provider returns null, those prompts throw a
        /// NullReferenceException.
        /// </summary>
        IMyMessageBox message;
    
        /// <summary>
        /// Resolves the message service from the global provider singleton; within this class only
        /// getInstance calls it.
        /// </summary>
        private IXVOROTools()
        {
            if (message == null)
            {
                message = (IMyMessageBox)MyServiceProvider.getInstance().GetService(typeof(IMyMessageBox));
            }
        }

        /// <summary>
        /// Resolves the message service from the provider passed in rather than from the global
        /// singleton.
        /// </summary>
        internal IXVOROTools(System.IServiceProvider provider)
        {
            if (message == null)
            {
                message = (IMyMessageBox)provider.GetService(typeof(IMyMessageBox));
            }
        }

        /// <summary>
        /// Creates the shared instance on the first call and returns that same object on every
        /// later call.
        /// </summary>
        public static IXVOROTools getInstance()
        {
            if (ixvoroTool == null)
            {
                ixvoroTool = new IXVOROTools();
            }

            return ixvoroTool;
        }

        /// <summary>
        /// Writes the remembered message-box answers to the response file in the data directory,
        /// replacing any earlier file. The manager DLL is loaded from the program directory before
        /// the manager service is requested. If the service resolves to null, the newly created
        /// file stays empty. Any failure is logged as an error and is not rethrown.
        /// </summary>
        void IMyIxvoroTools.WriteMessageResponse()
        {
            string filename = System.IO.Path.Combine(ComponentSingleton.getInstance().getDataDir(), Constanten.MESSAGE_RESPONSE_FILE);
            try
            {
                if (File.Exists(filename))
                {
                    File.Delete(filename);
                }
                using FileStream fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write);
                
                MyServiceProvider.getInstance().LoadDll(ComponentSingleton.getInstance().getProgDir(), "TORDEREL.IXVORO.MessageBoxExLib.dll");
                IMessageBoxManager messageBoxManager = (IMessageBoxManager)MyServiceProvider.getInstance().GetService(typeof(IMessageBoxManager));
                if (messageBoxManager != null)
                {
                    messageBoxManager.WriteSavedResponses(fileStream);
                }

                fileStream.Close();
            }
            catch (Exception e)
            {
                LogFile.getLogger().Log(LevTypes.Error, "Die Datei: " + filename + " konnte nicht geschrieben werden! Error: " + e.Message);
            }
        }

        /// <summary>
        /// Reads the same file that WriteMessageResponse writes and loads it back into the manager.
        /// A missing file is logged and nothing changes. Read or parse errors are logged and not
        /// thrown.
        /// </summary>
        void IMyIxvoroTools.ReadMessageResponse()
        {
            string filename = System.IO.Path.Combine(ComponentSingleton.getInstance().getDataDir(), Constanten.MESSAGE_RESPONSE_FILE);
            try
            {
                if (!File.Exists(filename))
                {
                    LogFile.getLogger().Log(LevTypes.Error, "Die Datei " + filename + " ist nicht vorhanden!");
                    return;
                }
                using FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read);

                MyServiceProvider.getInstance().LoadDll(ComponentSingleton.getInstance().getProgDir(), "TORDEREL.IXVORO.MessageBoxExLib.dll");
                IMessageBoxManager messageBoxManager = (IMessageBoxManager)MyServiceProvider.getInstance().GetService(typeof(IMessageBoxManager));
                if (messageBoxManager != null)
                {
                    messageBoxManager.ReadSavedResponses(fileStream);
                }

                fileStream.Close();
            }
            catch (Exception e)
            {
                LogFile.getLogger().Log(LevTypes.Error, "Die Datei" + filename + " konnte nicht gelesen werden! Error: " + e.Message);
            }            
        }

        /// <summary>
        /// Clears all remembered answers in the manager without touching the response file, so a
        /// later ReadMessageResponse brings back whatever the file last held.
        /// </summary>
        void IMyIxvoroTools.ResetAllMessageResponse()
        {
            MyServiceProvider.getInstance().LoadDll(ComponentSingleton.getInstance().getProgDir(), "TORDEREL.IXVORO.MessageBoxExLib.dll");
            IMessageBoxManager messageBoxManager = (IMessageBoxManager)MyServiceProvider.getInstance().GetService(typeof(IMessageBoxManager));
            if (messageBoxManager != null)
            {
                messageBoxManager.ResetAllSavedResponses();
            }
        }  

        /// <summary>
        /// Resolves the path once. It uses the program directory if the file exists there;
        /// otherwise it uses the temp directory, whether or not a file exists there. If building
        /// the path throws, the user's local application data directory is used instead. IniFile
        /// only stores the path, so nothing is read here.
        /// </summary>
        private IniFile getIniFile()
        {
            if (iniFile == null)
            {
                string filename = "IXVORO.INI";
                try
                {
                    string tmp = System.IO.Path.Combine(ComponentSingleton.getInstance().getProgDir(), filename);
                    if (!File.Exists(tmp))
                    {
                        tmp = System.IO.Path.Combine(System.IO.Path.GetTempPath(), filename);
                    }
                    iniFile = new IniFile(tmp);
                }
                catch
                {
                    iniFile = new IniFile(System.IO.Path.Combine(Application.LocalUserAppDataPath, filename));
                }
            }
            return iniFile;
        }

        /// <summary>
        /// Reads a key from the IXVORO section. GetIniString returns null when the API copies no
        /// characters, so a missing key and an empty value both come back as an empty string, never
        /// null.
        /// </summary>
        string IMyIxvoroTools.getIxvoroIniString(string key)
        {
            String tmp = getIniFile().GetString("IXVORO", key);
            if (tmp != null && !tmp.Equals(""))
            {
                return tmp;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Writes through IniFile.WriteSetting. If the key already exists and Value is empty or
        /// "0", the key is commented out and keeps defaultValue. Write errors are swallowed inside
        /// IniFile.
        /// </summary>
        void IMyIxvoroTools.setIxvoroIniString(string key, string Value, string defaultValue)
        {
            getIniFile().SetString("IXVORO",key,Value,defaultValue);
        }


        /// <summary>
        /// Divides by powers of 1024 and appends the unit, placing format inside the composite
        /// placeholder. For example, 1536 with "0.0" gives "1.5 KB", with the decimal separator of
        /// the current culture. Values below 1024 ignore format.
        /// </summary>
        string IMyIxvoroTools.ByteToReadableFormat(long byteValue, string format)
        {
            try
            {
                if (byteValue < 1024)
                {
                    return byteValue + " Byte";
                }
                else if (byteValue < 1048576)
                {
                    return String.Format("{0:" + format + "} KB", ((float)byteValue / 1024));
                }
                else if (byteValue < 1073741824)
                {
                    return String.Format("{0:" + format + "} MB", ((float)byteValue / 1048576));
                }
                return String.Format("{0:" + format + "} GB", ((float)byteValue / 1073741824));
            }
            catch (Exception)
            {

            }

            // Reached when the format string makes String.Format throw; the plain byte count is
            // returned instead.
            return byteValue + " Byte";
        }

        byte[] IMyIxvoroTools.RandomNumbers(int count, byte min, byte max)
        {
            // Fills count cryptographically random bytes; a negative count makes the array
            // allocation throw.
            RNGCryptoServiceProvider provider = new RNGCryptoServiceProvider();
            byte[] randomNumbers = new byte[count];
            provider.GetBytes(randomNumbers);

            // Number of raw byte values that map onto each result. For min 1 and max 6 it is 256/6
            // ≈ 42.67, so raw 200 becomes (byte)(4.69 + 1) = 5 and raw 255 becomes 6.
            double range = ((float)256 / ((max - min) + 1));

            // For the full 0..255 range, the raw bytes are returned unscaled.
            if (min > 0 || max < 255)
            {
                for (int i = 0; i < count; i++)
                {
                    randomNumbers[i] = (byte)((randomNumbers[i] / range) + min);
                }
            }
            return randomNumbers;
        }

        bool IMyIxvoroTools.IsValidAlphaNumericString(String strAlphanum)
        {
            // Anchored pattern: one or more ASCII letters or digits and nothing else, so umlauts,
            // inner spaces and punctuation fail.
            Regex rgx = new Regex("^[A-Za-z0-9]+$");  
            // Trimming first lets leading and trailing whitespace pass. An empty or
            // whitespace-only string fails, and null throws from Trim.
            return rgx.IsMatch(strAlphanum.Trim());
        }

        /// <summary>
        /// Writes the text plus a line terminator to path, with unrestricted permissions asserted
        /// during the write. If the file exists and is writable, a warning box asks first, and the
        /// file is replaced only when the answer is neither No nor Cancel. A read-only file shows
        /// an error and returns without writing. Any exception, including the argument checks, is
        /// rethrown as IXVOROHttpException prefixed with MessageIDs.IoWriteFile.
        /// </summary>
        void IMyIxvoroTools.SaveToHardDisk(string path, String data)
        {
            // grant full trust
            PermissionSet permSet = new PermissionSet(PermissionState.Unrestricted);
            permSet.Assert();

            try
            {
                if (path == null)
                {
                    throw new ArgumentNullException();
                }
                if (path.Length == 0)
                {
                    throw new ArgumentException();
                }

                if (File.Exists(path))
                {
                    if ((File.GetAttributes(path) & System.IO.FileAttributes.ReadOnly) != System.IO.FileAttributes.ReadOnly)
                    {
                        DialogResult result = message.ShowWarningBox("Datei " + path + " existiert bereits.\n\rÜberschreiben?", "Warnung");
                        if (result == DialogResult.Cancel || result == DialogResult.No)
                        {
                            return;
                        }
                    }
                    else
                    {
                        message.ShowErrorBox("Diese Datei ist schreibgeschützt!\n\r(" + path + ")", "Datei speichern");
                        return;
                    }
                    File.Delete(path);
                }
                using StreamWriter sw = File.CreateText(path);
                sw.WriteLine(data);
                sw.Close();
            }
            catch (Exception e)
            {
                // throw IXVOROHttp-conform exception
                throw new IXVOROHttpException(MessageIDs.IoWriteFile + ", " + e.Message);
            }
            PermissionSet.RevertAssert();
        }

        /// <summary>
        /// Runs the same checks and prompts as the text overload, but the XmlDocument writes itself
        /// to path.
        /// </summary>
        void IMyIxvoroTools.SaveToHardDisk(string path, XmlDocument data)
        {

            // grant full trust
            PermissionSet permSet = new PermissionSet(PermissionState.Unrestricted);
            permSet.Assert();

            try
            {
                if (path == null)
                {
                    throw new ArgumentNullException();
                }
                if (path.Length == 0)
                {
                    throw new ArgumentException();
                }

                if (File.Exists(path))
                {
                    if ((File.GetAttributes(path) & System.IO.FileAttributes.ReadOnly) != System.IO.FileAttributes.ReadOnly)
                    {
                        DialogResult result = message.ShowWarningBox("Datei " + path + " existiert bereits.\n\rÜberschreiben?", "Warnung");
                        if (result == DialogResult.Cancel || result == DialogResult.No)
                        {
                            return;
                        }
                    }
                    else
                    {
                        message.ShowErrorBox("Diese Datei ist schreibgeschützt!\n\r(" + path + ")", "Datei speichern");
                        return;
                    }
                 }

                 // Reached only when the file was absent or the user confirmed the overwrite.
                 if (File.Exists(path))
                 {
                     File.Delete(path);
                 }
                                
                 data.Save(path);
            }
            catch (Exception e)
            {
                // throw IXVOROHttp-conform exception
                throw new IXVOROHttpException(MessageIDs.IoWriteFile + ", " + e.Message);
            }
            PermissionSet.RevertAssert();

        }

        /// <summary>
        /// Writes the raw bytes with FileMode.Create, which truncates an existing writable file
        /// without asking, unlike the other overloads. Null arguments throw ArgumentNullException
        /// directly instead of being wrapped.
        /// </summary>
        void IMyIxvoroTools.SaveToHardDisk(string filename, byte[] data)
        {
            // grant full trust
            PermissionSet permSet = new PermissionSet(System.Security.Permissions.PermissionState.Unrestricted);
            permSet.Assert();

            if (filename == null || data == null)
            {
                throw new ArgumentNullException();
            }

            // A read-only file is reported and skipped before any stream is opened.
            if (File.Exists(filename) && (File.GetAttributes(filename) & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
            {
                message.ShowErrorBox("Diese Datei ist schreibgeschützt!\n\r(" + filename + ")", "Datei speichern");
                return;
            }

            // save the data
            FileStream o = null;
            try
            {
                o = new FileStream(filename, FileMode.Create, FileAccess.Write);
                o.Write(data, 0, data.Length);
                o.Close();
            }
            catch (SecurityException)
            {
                // A SecurityException is swallowed after the stream is closed. Other IO errors
                // reach the caller once the finally block has closed the stream.
                if (o != null)
                {
                    o.Close();
                }
            }
            finally
            {
                // Close runs again here after the normal path; closing a FileStream that is
                // already closed has no effect.
                if (o != null)
                {
                    o.Close();
                }
            }

            PermissionSet.RevertAssert();
        }

       
		
    }
}

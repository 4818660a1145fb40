/*
 * Starts the Windows system information tool on request and finds it through the registry. Show
 * asks GetMsinfo32Path for a full path; that method reads a direct file path first, otherwise
 * builds one from a folder value, and then checks that the file exists. An empty result means
 * nothing is started, and any exception from the lookup or launch is discarded, so Show never
 * throws.
 */
namespace SystemInfo.Component {
    using System;
    using System.IO;
    using System.Diagnostics;
    using Microsoft.Win32;
    using TORDEREL.IXVORO.ServiceLib;
    using TORDEREL.IXVORO.Contracts;

    /// <summary>
    /// A simple class to provide the standard windows system information.
    /// </summary>
    [Service(LazyCreation = true, Promote = true)]
    internal class SystemInfo : ISystemInfo {

        /// <summary>
        /// The provider is not used and nothing is stored, so every call to Show repeats the
        /// registry lookup.
        /// </summary>
        internal SystemInfo(IServiceProvider provider) {
        }

        /// <summary>
        /// Opens the standard windows system information tool aka msinfo32.exe.
        /// </summary>
        public void Show() {
            try {
                string msinfo = GetMsinfo32Path();
                if (!string.IsNullOrEmpty(msinfo)) {
                    Process.Start(msinfo);
                }
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Get the path and filename to the msinfo32.exe tool.
        /// </summary>
        /// <returns>the path to the msinfo32.exe tool if successful otherwise a emptry string</returns>
        private string GetMsinfo32Path() {
            string msinfo = string.Empty;
            object regValue = null;

            RegistryKey lmKey = Registry.LocalMachine;

            if (lmKey != null) {
                // First choice: the Path value under this key is used as the complete file path.
                lmKey = lmKey.OpenSubKey(@"Software\Microsoft\Shared Tools\MSInfo");

                if (lmKey != null) {
                    regValue = lmKey.GetValue("Path");
                    lmKey.Close();
                }

                if (regValue == null) {
                    // Fallback: the MSInfo value here is a folder, so the file name is appended,
                    // e.g. C:\Tools becomes C:\Tools\MSInfo32.exe.
                    lmKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Shared Tools Location");

                    if (lmKey != null) {
                        regValue = lmKey.GetValue("MSInfo");
                        lmKey.Close();

                        if (regValue != null) {
                            msinfo = Path.Combine(regValue.ToString(), "MSInfo32.exe");
                        }
                    }
                }
                else {
                    msinfo = regValue.ToString();
                }
                
                try {
                    // If neither value was found, msinfo is empty and FileInfo throws
                    // ArgumentException, which the catch below handles.
                    FileInfo fileInfo = new FileInfo(msinfo);
                    
                    if (fileInfo.Exists)
                        return msinfo;
                }
                catch (ArgumentException) {
                    msinfo = string.Empty;
                }
            }

            // Reached when the file does not exist or no registry value was found.
            return string.Empty;
        }
    }
}

/*
 * Static helpers read, write and delete string values under a SOFTWARE subkey named by the caller,
 * kept in both the current-user and local-machine hives. Writes go to both hives and swallow each
 * failure separately, so a denied local-machine write still leaves the current-user value. Reads
 * prefer the current-user hive and fall back to local machine, with SubKeyExist choosing which
 * hive is consulted.
 */
using System;
using Microsoft.Win32;

namespace TORDEREL.IXVORO
{
    public class MyRegistry
    {
        /// <summary>
        /// Creates the key if it is absent and stores the string as a DWORD, which converts it to
        /// zero. Any failure, such as missing rights on the local-machine hive, is ignored.
        /// </summary>
        static public void WriteProcessIndicatorKey()
        {
            try
            {
                using (RegistryKey Smrk = Registry.LocalMachine.CreateSubKey("SYSTEM\\CurrentControlSet\\Services\\PerfProc\\Performance"))
                    Smrk.SetValue("Disable Performance Counters", "00000000", RegistryValueKind.DWord);
            }
            catch (Exception exp) { exp.ToString(); }
        }
        static public void WriteSubkey(string Anwendung, string Key, string KeyValue)
        {
            try
            {
                using (RegistryKey Smrk = Registry.CurrentUser.CreateSubKey("SOFTWARE\\" + Anwendung))
                    Smrk.SetValue(Key, KeyValue);
            }
            catch (Exception exp) { exp.ToString(); }
            try
            {
                using (RegistryKey Gmrk = Registry.LocalMachine.CreateSubKey("SOFTWARE\\" + Anwendung))
                    Gmrk.SetValue(Key, KeyValue);
            }
            catch (Exception exp) { exp.ToString(); }
        }
        /// <summary>
        /// Reads from the first hive whose subkey exists, current user before local machine. If the
        /// current-user key exists but lacks the value, the result is empty even when local machine
        /// holds it. A missing value or missing keys give an empty string, never null.
        /// </summary>
        static public string ReadSubKey(string Anwendung, string Key)
        {
            string retwert = "";
            if (SubKeyExist(false, "SOFTWARE\\" + Anwendung))
            {
                using (RegistryKey Smrk = Registry.CurrentUser.OpenSubKey("SOFTWARE\\" + Anwendung))
                    retwert = (string)Smrk.GetValue(Key);
            }
            else if (SubKeyExist(true, "SOFTWARE\\" + Anwendung))
            {
                using (RegistryKey Gmrk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\" + Anwendung))
                    retwert = (string)Gmrk.GetValue(Key);
            }
            if (retwert == null) retwert = "";
            return retwert;
        }
        /// <summary>
        /// Removes the whole tree in each hive where it exists. Unlike the write helpers it catches
        /// nothing, so a denied local-machine delete reaches the caller.
        /// </summary>
        static public void DeleteSubKeys(string Anwendung)
        {
            if (SubKeyExist(false, "SOFTWARE\\" + Anwendung))
            {
                Registry.CurrentUser.DeleteSubKeyTree("SOFTWARE\\" + Anwendung);
            }
            if (SubKeyExist(true, "SOFTWARE\\" + Anwendung))
            {
                Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\" + Anwendung);
            }
        }
        /// <summary>
        /// Returns true when the key opens for reading in the chosen hive. A key that exists but
        /// cannot be opened for lack of rights throws rather than returning false.
        /// </summary>
        static public bool SubKeyExist(bool localMachine, string Subkey)
        {
            RegistryKey key = null;
            if (localMachine)
            {
                key = Registry.LocalMachine.OpenSubKey(Subkey);
            }
            else
            {
                key = Registry.CurrentUser.OpenSubKey(Subkey);
            }
            if (key == null)
            {
                return false;
            }
            key.Close();
            return true;
        }
        static public void FileShellExtensionRegister(string fileType, string shellKeyName, string menuText, string menuCommand)
        {
        }
        static public void FileShellExtensionUnregister(string fileType, string shellKeyName)
        {
        }

    }
}

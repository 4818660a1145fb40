/*
 * Stores and reads string values under SOFTWARE\<application> in both the current-user and
 * local-machine hives. Writes go to both hives independently. Reads use the current-user key when
 * it exists and fall back to local machine only when it does not. Deletion removes the whole
 * application key from each hive where it is present. SubKeyExist decides which hive a read or
 * delete uses by trying to open the key.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace TORDEREL.IXVORO
{
	/// <summary>
	/// Beschreibung für MyRegistry.
	/// </summary>
	public class MyRegistry
	{

        /// <summary>
        /// schreibt einen Key.
        /// Falls die Anwendung unter Current_User nicht geschrieben werden konnte,
        /// dann wird der Key auch noch unter LocalMachine geschrieben
        /// </summary>
        /// <param name="Anwendung"></param>
        /// <param name="Key"></param>
        /// <param name="KeyValue"></param>
        public static void WriteSubkey(string Anwendung, string Key, string KeyValue)
        {
            // Each hive has its own try, so both writes are always attempted. A failure in one
            // does not stop the other, and errors are silently ignored.
            try
            {
                using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\" + Anwendung))
                    rk.SetValue(Key, KeyValue);
            }
            catch (Exception)
            {
            }
            try
            {
                using (RegistryKey rk = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\" + Anwendung))
                    rk.SetValue(Key, KeyValue);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        ///  liest einen Key aus.
        ///  falls kein Wert in CurrentUser vorhanden ist, dann wird 
        ///  aus LocalMachine gelesen
        /// </summary>
        /// <param name="Anwendung"></param>
        /// <param name="Key"></param>
        /// <returns>den Key</returns>
        public static string ReadSubKey(string Anwendung, string Key)
        {
            // Starts empty, so "" is returned when the key exists in neither hive. If the key
            // exists but lacks the value, GetValue yields null and null is returned; a non-string
            // value makes the cast throw.
            string ret = "";

            if (SubKeyExist(false, @"SOFTWARE\" + Anwendung))
            {
                using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\" + Anwendung))
                    ret = (string)(rk.GetValue(Key));
            }
            else if (SubKeyExist(true, @"SOFTWARE\" + Anwendung))
            {
                using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\" + Anwendung))
                    ret = (string)(rk.GetValue(Key));
            }

            return ret;
        }

        /// <summary>
        /// löscht alle SubKeys
        /// </summary>
        /// <param name="Anwendung"></param>
        public static void DeleteSubKeys(string Anwendung)
        {
            // Each hive is checked on its own, so the tree is removed from both when both exist.
            if (SubKeyExist(false, @"SOFTWARE\" + Anwendung))
            {
                Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\" + Anwendung);
            }
            if (SubKeyExist(true, @"SOFTWARE\" + Anwendung))
            {
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\" + Anwendung);
            }
        }

        /// <summary>
        /// prüft ob der SubKey existiert
        /// </summary>
        /// <param name="localMachine">true LocaMachine , false Current_User</param>
        /// <param name="Subkey"></param>
        /// <returns>true existiert, false nicht</returns>
        private static bool SubKeyExist(bool localMachine, string Subkey)
        {
            // The key is opened read-only, and a non-null result means it exists; for example,
            // (false, @"SOFTWARE\IXVORO_BelegTransfer") checks HKEY_CURRENT_USER.
            RegistryKey rk=null;

            if (localMachine)
            {
                rk = Registry.LocalMachine.OpenSubKey(Subkey);
            }
            else
            {
                rk = Registry.CurrentUser.OpenSubKey(Subkey);
            }

            if (rk == null)
            {
                return false;
            }

            rk.Close();
            return true;
        }

        /// <param name="fileType">File Extension (ie. zip)</param>
        /// <param name="shellKeyName">Key Name of Context Menu</param>
        public static void FileShellExtensionRegister(string fileType, string shellKeyName, string menuText, string menuCommand)
        {
        }

        public static void FileShellExtensionUnregister(string fileType, string shellKeyName)
        {
        }
    }
}

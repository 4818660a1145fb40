/*
 * Wraps an INI file path and reads or writes its keys in two ways. Reads go through the Windows
 * profile API imported from kernel32. Writes use WriteSetting, which copies the file line by line
 * into a temporary file and then replaces the original. The static helpers take the file name on
 * each call; the instance methods fix it at construction and forward to them. ReadSetting is a
 * separate managed reader that throws when the file is missing, unlike the API path.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace TORDEREL.IXVORO
{
    /// <summary>
    /// Creates an INI file.
    /// Requires: System.Runtime.InteropServices
    /// </summary>
    public class IniFile 
    {

        /// <summary>
        /// Copies the key's value, or lpDefault when the key is absent, into the buffer and returns
        /// the number of characters copied.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int GetPrivateProfileString(string lpApplicationName, 
                                                         string lpKeyName, 
                                                         string lpDefault,
                                                         StringBuilder lpReturnedString, 
                                                         int nSize, 
                                                         string lpFileName);

        /// <summary>
        /// Returns the key's value parsed as an integer, or nDefault when the key is absent.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int GetPrivateProfileInt(string lpApplicationName,
                                                      string lpKeyName,
                                                      int nDefault,
                                                      string lpFileName);

        /// <summary>
        /// Reads through a 255-character buffer, so longer values come back truncated. A result of
        /// zero characters becomes null. That happens for an empty value and for a missing key with
        /// an empty default; a missing key with a non-empty default returns the default.
        /// </summary>
        public static string GetIniString(string iniFilename, string section, string entry, string defaultValue) 
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Capacity = 255;

            int nRes = GetPrivateProfileString(section, entry, defaultValue, stringBuilder, stringBuilder.Capacity, iniFilename);
            return nRes != 0 ? stringBuilder.ToString() : null;
        }

        public static string GetIniString(string iniFilename, string section, string entry) 
        {
            string defaultValue = string.Empty;
            return GetIniString(iniFilename, section, entry, defaultValue);
        }

        public static int GetIniInt(string iniFilename, string section, string entry, int defaultValue) 
        {
            int nRes = GetPrivateProfileInt(section, entry, defaultValue, iniFilename);
            return nRes;
        }

        public static int GetIniInt(string iniFilename, string section, string entry) 
        {
            int defaultValue = 0;
            return GetIniInt(iniFilename, section, entry, defaultValue);
        }


        /// <summary>
        /// Set once at construction; nothing is read or checked until a getter or setter runs.
        /// </summary>
        private string _filename;

        public IniFile(string filename) 
        {
            _filename = filename;
        }

        public string GetString(string section, string entry, string defaultValue) 
        {
            return GetIniString(_filename, section, entry, defaultValue);
        }

      
        /// <summary>
        /// Exceptions from WriteSetting are swallowed, so callers cannot tell whether the value was
        /// stored. If the key exists and the value is empty or "0", the key becomes ";key=".
        /// </summary>
        public void SetString(string section, string key, string Value)
        {
            try
            {
                WriteSetting(_filename,section,key,Value,string.Empty);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same as the three-argument overload, except that defaultValue is what a commented-out
        /// key keeps after its value is cleared.
        /// </summary>
        public void SetString(string section, string key, string Value, string defaultValue)
        {
            try
            {
                WriteSetting(_filename, section, key, Value,defaultValue);
            }
            catch (Exception)
            {

            }
        }

        public string GetString(string section, string entry) 
        {
            return GetString(section, entry, string.Empty);
        }

        public int GetInt(string section, string entry, int defaultValue) 
        {
            int retVal = GetIniInt(_filename, section, entry, defaultValue);
            return retVal;
        }

        public int GetInt(string section, string entry) 
        {
            int defaultValue = 0;
            return GetInt(section, entry, defaultValue);
        }


        /// <summary>
        /// Write Data to the INI File
        /// </summary>
        /// <param name="Section"></param>
        /// Section Name. Section Name should be in [ ] in INI File.
        /// <param name="Entry"></param>
        /// Key Name
        /// <param name="Value"></param>
        /// Key Value. 
        /// <param name="defaultValue"></param>
        /// Value written to the commented-out entry when Value is empty or "0".
        public static void WriteSetting(string Filename, string Section, string Entry, string Value, string defaultValue)
        {
            using System.IO.StreamWriter sw = new System.IO.StreamWriter(Filename + "~", false);
            // Found is true while the copy loop is inside the target section; ValueSet makes sure
            // the key is written at most once.
            bool Found = false;
            bool ValueSet = false;

            // Copies every existing line into Filename~ and changes only the first matching key
            // within the first occurrence of the section.
            if (System.IO.File.Exists(Filename))
            {
                string sLine = "";
                using System.IO.StreamReader sr = new System.IO.StreamReader(Filename);

                while ((sLine = sr.ReadLine()) != null)
                {
                    if (sLine.StartsWith("[") && sLine.EndsWith("]"))
                    {
                        // The loop is leaving the target section without having met the key, so
                        // the key is added as the section's last line. For example, writing z=5
                        // into [A] of "[A] x=1 [B]" puts z=5 just before [B]. This path writes
                        // Value as it is, even when it is empty or "0".
                        if (Found && !ValueSet)
                        {
                            sw.WriteLine(Entry + "=" + Value);
                            ValueSet = true;
                        }

                        sw.WriteLine(sLine);

                        // Only an exact header match counts; "[ A ]" or a header with trailing
                        // spaces does not select section A.
                        if (!Found && sLine == "[" + Section + "]")
                        {
                            Found = true;
                        }
                        else
                        {
                            Found = false;
                        }
                    }
                    else
                    {

                        if (!ValueSet)
                        {
                            // A key matches only in the exact form Entry=, so "key = v" is not
                            // recognised and is copied through unchanged.
                            if (Found && sLine.StartsWith(Entry + "="))
                            {
                                // An empty or "0" value disables the key by writing it commented
                                // out with defaultValue.
                                if (Value.Length == 0 || "".Equals(Value) || "0".Equals(Value))
                                {
                                    //Auskommentieren
                                    sw.WriteLine(";" + Entry + "=" + defaultValue);
                                }
                                else
                                {
                                    sw.WriteLine(Entry + "=" + Value);
                                }
                                ValueSet = true;

                            }
                            else if (Found && sLine.StartsWith(";" + Entry + "="))
                            {
                                // A commented-out key inside the section is re-enabled with the
                                // new value, whatever that value is.
                                sw.WriteLine(Entry + "=" + Value);
                                ValueSet = true;
                            }
                            else
                            {
                                sw.WriteLine(sLine);
                            }
                        }
                        else
                        {
                            sw.WriteLine(sLine);
                        }

                    }
                }

                sr.Close();
            }

            // The key was not placed during the copy. Either the section was the file's last one
            // and the key goes under it, or the section does not exist and is appended with its
            // header. A missing file takes the second path and is created.
            if (!ValueSet)
            {
                if (!Found)
                {
                    sw.WriteLine("[" + Section + "]");
                }

                sw.WriteLine(Entry + "=" + Value);
            }

            // The writer must be closed before the move, or its open handle would block renaming
            // Filename~.
            sw.Close();

            try
            {
                // A failed delete is ignored here; File.Move then throws because the destination
                // still exists.
                System.IO.File.Delete(Filename);
            }
            catch
            {
            }

            System.IO.File.Move(Filename + "~", Filename);
        }


        /// <summary>
        /// Reads data from the INI File Parameters
        /// </summary>
        /// <param name="Entry"></param>
        /// Key Name
        /// <param name="Default"></param> 
        /// <returns></returns>
        public static String ReadSetting(string Filename, string Section, string Entry, string Default)
        {
            // Reads the file directly, without the profile API; a missing file throws IOException
            // instead of returning Default.
            if (System.IO.File.Exists(Filename))
            {
                using System.IO.StreamReader sr = new System.IO.StreamReader(Filename);
                string sLine = "";
                string Result = Default;
                bool SectionFound = false;

                while ((sLine = sr.ReadLine()) != null)
                {
                    // Lines starting with ';' are skipped entirely, so keys that WriteSetting
                    // commented out read as absent.
                    if (!sLine.StartsWith(";"))
                    {

                        if (sLine.StartsWith("[") && sLine.EndsWith("]"))
                        {
                            // Each header switches matching on or off, so a key is taken only from
                            // inside the matching section.
                            if (sLine == "[" + Section + "]")
                            {
                                SectionFound = true;
                            }
                            else
                            {
                                SectionFound = false;
                            }
                        }

                        if (SectionFound && sLine.StartsWith(Entry + "="))
                        {
                            // "key=" with nothing after the equals sign gives an empty string
                            // rather than Default; the first match ends the scan.
                            if (sLine.Length >= (Entry.Length + 2))
                            {
                                Result = sLine.Substring(Entry.Length + 1);
                                break;
                            }
                            else
                            {
                                Result = "";
                                break;
                            }
                        }

                    }
                }

                sr.Close();

                return Result;
            }
            else
            {
                throw new System.IO.IOException("File not found");
            }
        }

    }

}

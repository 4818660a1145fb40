/*
 * Reads string and integer values from Windows INI files through the kernel32 private-profile
 * functions. The static methods take the file path on each call. An instance stores one path and
 * forwards to them, using an empty string or zero as the default. Nothing is cached, so each read
 * goes through the API to the file.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace TORDEREL.IXVORO
{
	/// <summary>
	/// Create a New INI file to store or load data
	/// </summary>
	public class IniFile
	{

		/// <summary>
		/// Copies the value into the buffer and returns the number of characters copied, not
		/// counting the terminating null. A file name without a path is looked up in the Windows
		/// directory.
		/// </summary>
		[DllImport("kernel32.dll")]
		public static extern int GetPrivateProfileString(string lpApplicationName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

		/// <summary>
		/// Returns nDefault when the key is missing.
		/// </summary>
		[DllImport("kernel32.dll")]
		public static extern int GetPrivateProfileInt(string lpApplicationName, string lpKeyName, int nDefault, string lpFileName);


		private string _filename;

		/// <summary>
		/// Liest einen String-Wert aus einer Ini-file
		/// </summary>
		/// <param name="iniFilename">Pfad + Dateiname</param>
		/// <param name="section">Abschnitt</param>
		/// <param name="entry">Eintrag</param>
		/// <param name="defaultValue">Defaultwert falls der gesuchte Eintrag nicht vorhanden ist</param>
		/// <returns></returns>
		public static string GetIniString( string iniFilename, string section, string entry, string defaultValue)
		{
			StringBuilder	sbTemp = new StringBuilder();			// Schnittstelle = StringBuffer

			// nSize counts characters, including the terminator. Longer values are cut to fit, so
			// at most 254 characters come back.
			sbTemp.Capacity = 255;						// Anzahl Bytes, die zurückgegeben werden
			// A count of 0 means nothing was copied. That happens for a missing key with an empty
			// default as well as for an empty value, and both give null. A missing key with a
			// non-empty default returns that default.
			if ( GetPrivateProfileString(section, entry, defaultValue, sbTemp, sbTemp.Capacity, iniFilename) != 0)
			{
				return sbTemp.ToString();				// StringBuffer in String konvertieren
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Liest einen String-Wert aus einer Ini-file
		/// </summary>
		/// <param name="iniFilename">Pfad + Dateiname</param>
		/// <param name="section">Abschnitt</param>
		/// <param name="entry">Eintrag</param>
		/// <returns></returns>
		public static string GetIniString( string iniFilename, string section, string entry)
		{
			// With an empty default, a missing key yields null rather than "".
			return GetIniString( iniFilename, section, entry, String.Empty);
		}

		/// <summary>
		/// Liest einen Int-Wert aus einer Ini-file
		/// </summary>
		/// <param name="iniFilename">Pfad + Dateiname</param>
		/// <param name="section">Abschnitt</param>
		/// <param name="entry">Eintrag</param>
		/// <param name="defaultValue">Defaultwert falls der gesuchte Eintrag nicht vorhanden ist</param>
		/// <returns></returns>
		public static int GetIniInt(string iniFilename, string section, string entry, int defaultValue)
		{
			return GetPrivateProfileInt( section, entry, defaultValue, iniFilename);
		}

		/// <summary>
		/// Liest einen Int-Wert aus einer Ini-file
		/// </summary>
		/// <param name="iniFilename">Pfad + Dateiname</param>
		/// <param name="section">Abschnitt</param>
		/// <param name="entry">Eintrag</param>
		/// <returns></returns>
		public static int GetIniInt(string iniFilename, string section, string entry)
		{
			// A missing key yields 0, which can't be told apart from a stored 0.
			return GetIniInt( iniFilename, section, entry, 0);
		}

		public IniFile (string filename)
		{
			// Only stores the path; the file isn't opened or checked, so a missing file shows up
			// later as default results.
			_filename = filename;                        
		}

		/// <summary>
		/// Liest einen String-Wert aus der gewählten Ini-file
		/// </summary>
		/// <param name="section">Abschnitt</param>
		/// <param name="entry">Eintrag</param>
		/// <param name="defaultValue">Defaultwert falls der gesuchte Eintrag nicht vorhanden ist</param>
		/// <returns></returns>
		public string GetString( string section, string entry, string defaultValue)
		{
			return GetIniString( _filename, section, entry, defaultValue);
		}

		/// <summary>
		/// Liest einen String-Wert aus der gewählten Ini-file
		/// </summary>
		/// <param name="section">Abschnitt</param>
		/// <param name="entry">Eintrag</param>
		/// <returns></returns>
		public string GetString( string section, string entry)
		{
			return GetString( section, entry, String.Empty);
		}

		/// <summary>
		/// Liest einen Int-Wert aus einer Ini-file
		/// </summary>
		/// <param name="section">Abschnitt</param>
		/// <param name="entry">Eintrag</param>
		/// <param name="defaultValue">Defaultwert falls der gesuchte Eintrag nicht vorhanden ist</param>
		/// <returns></returns>
		public int GetInt( string section, string entry, int defaultValue)
		{
			return GetIniInt( _filename, section, entry, defaultValue);
		}

		/// <summary>
		/// Liest einen Int-Wert aus der gewählten Ini-file
		/// </summary>
		/// <param name="section">Abschnitt</param>
		/// <param name="entry">Eintrag</param>
		/// <returns></returns>
		public int GetInt( string section, string entry)
		{
			return GetInt( section, entry, 0);
		}
	}
}

/*
 * Small desktop helpers used across the application: system beeps, a single-instance check based
 * on a named mutex, and standard message boxes sharing one title. It also reads keys from the
 * "IXVORO" section of IXVORO.INI, formats byte sizes, draws random bytes within a range, and splits
 * Windows paths at the last backslash. The INI wrapper is created lazily on the first read and
 * reused for the whole process, so the file location is fixed at that moment. The path helpers
 * delegate to StringUtils.Left and Right.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Text;
using System.Threading;

namespace TORDEREL.IXVORO
{
	/// <summary>
	/// Summary description for IXVOROTools.
	/// </summary>
	public class IXVOROTools
	{
		/// <summary>
		/// Win32 MessageBeep plays the sound configured for the given alert type and returns
		/// nonzero on success.
		/// </summary>
		[DllImport("User32.dll")]
		private	static	extern	int	MessageBeep ( uint uType );
		/// <summary>
		/// BeepArt.
		/// </summary>
		public enum	BeepType :uint
		{
			/// <summary>
			/// a simple beep of default wave driver.
			/// </summary>
			Simple		= 0x00000001,
			/// <summary>
			/// that beepsound used by error message of WIN32-API system.
			/// </summary>
			Error		= 0x00000010,
			/// <summary>
			/// that beepsound used by heavy messages of WIN32-API system.
			/// </summary>
			Exclamation = 0x00000030,
			/// <summary>
			/// that beepsound used by warning messages of WIN32-API system.
			/// </summary>
			Question	= 0x00000020,
			/// <summary>
			/// that beepsound used by information messages of WIN32-API system.
			/// </summary>
			Information	= 0x00000040
		}

		/// <summary>
		/// Ein qualifgierter Beep (nicht die Windows Standardaktion)
		/// </summary>
		/// <param name="beepType"></param>
		public static bool MessageBeep( BeepType beepType )
		{
			// Turns the Win32 return value into a bool, so true means the call succeeded.
			return MessageBeep( (uint)beepType ) != 0;
		}

		// The MultiStart can be prevent.
		// The mutex object is named after the product name of the application.
		private static Mutex mutex;

		// return false: first start; return true: the program is already running.
		public static bool OtherInstanceRunning()
		{
			// create a process-wide unique object name
			string mutexName = System.Windows.Forms.Application.ProductName + "_MultiStartPrevent";
			// The name is derived from the product name, so every copy of this product shares one
			// mutex while products with other names don't block each other. The object is kept in
			// a static field so the reference outlives this call.
			mutex = new Mutex( false, mutexName );
			// try to get mutex, initially not locked; do not wait to see if someone else has it
			// if not, then we have created it
			if ( mutex.WaitOne ( 0, true ) )
			{
				return false; // this is the first program instance, because another
				// instance would have released the mutex already
				// and the application must be started.
			}
			return true; // another program is running
		}

		/// <summary>
		/// Der gemeinsame Kopf für alle Nachrichtenboxen.
		/// </summary>
		public static string HEADER= "Belegtransfer";

		#region static methods for MessageBox
		/// <summary>
		/// Stellt eine Fehlermeldung in eine Message-Box dar.
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public static DialogResult ShowErrorBox(string text)
		{
			// Hand shows the error icon, with the shared HEADER as title.
			DialogResult res = MessageBox.Show( text, HEADER, MessageBoxButtons.OK, MessageBoxIcon.Hand);

			return res;
		}

		/// <summary>
		/// Stellt eine Fehlermeldung in einer Message-Box dar.
		/// </summary>
		/// <param name="text"></param>
		/// <param name="header"></param>
		/// <returns></returns>
		public static DialogResult ShowErrorBox( string text, string header )
		{
			DialogResult	res;

			res = MessageBox.Show( text, header, MessageBoxButtons.OK, MessageBoxIcon.Hand );

			return res;
		}

		/// <summary>
		/// Stellt zusätzliche Informations-Texte in einer MessageBox dar.
		/// </summary>
		/// <param name="text"></param>
		/// <param name="header"></param>
		/// <returns></returns>
		public static DialogResult ShowWarningBox(string text, string header)
		{
			// Asterisk shows the information icon.
			DialogResult res = MessageBox.Show( text, header, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

			return res;
		}

		/// <summary>
		/// Stellt zusätzliche Informations-Texte in einer MessageBox dar.
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public static DialogResult ShowWarningBox(string text ) 
		{
			DialogResult res = MessageBox.Show( text, HEADER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

			return res;
		}

		/// <summary>
		/// Stellt eine Ja/Nein Abfrage in eine MessageBox dar.
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public static DialogResult ShowYesNoAbfrageBox(string text) 
		{
			// Returns DialogResult.Yes or DialogResult.No; the box offers no cancel button.
			DialogResult res = MessageBox.Show(text, HEADER, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			return res;
		}
		#endregion

		/// <summary>
		/// Same numeric values as the matching BeepType members.
		/// </summary>
		private const uint MB_SIMPLE_BEEP			= 0x00000001;
		private const uint MB_ICONHAND				= 0x00000010;
		private const uint MB_ICONQUESTION			= 0x00000020;
		private const uint MB_ICONEXCLAMATION		= 0x00000030;
		private const uint MB_ICONASTERISK			= 0x00000040;

		/// <summary>
		/// Null until the first getIxvoroIniString call; getIniFile fills it once and reuses it.
		/// </summary>
		static IniFile	iniFile = null;

		private static IniFile getIniFile()
		{
			if ( iniFile == null )
			{
				// Lookup order is the current working directory, then the user's temp directory.
				// The file need not exist there, since IniFile only stores the path.
				string ixvoroIni = "IXVORO.INI";

				try
				{   
					// Ermittle Pfad and IXVORO-Tools auf dem System und prüfe auf vorhandene INI-Datei
					string exeLocation = Path.Combine( Directory.GetCurrentDirectory(), ixvoroIni );

					// Wenn INI nicht vorhanden, temp-Verzeichnis nutzen
					if ( !File.Exists( exeLocation ) )
					{
						exeLocation = Path.Combine( System.IO.Path.GetTempPath(), ixvoroIni );
					}

					iniFile = new IniFile( exeLocation );
				}
				catch
				{
					// Reached only if building the paths above throws.
					iniFile = new IniFile( Path.Combine( Application.LocalUserAppDataPath, ixvoroIni ) );
				}
			}

			return iniFile;
		}

		/// <summary>
	  	/// Liest Parameter aus der Datei IXVORO.INI
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public static string getIxvoroIniString( string key )
		{
			// GetString yields null when the key is missing or its value is empty. Both cases come
			// back as String.Empty, so callers need no null check.
			string	parameter = getIniFile().GetString( "IXVORO", key);

			if ( !( parameter == null ) 
				&& !parameter.Equals( String.Empty ) )
			{
				return parameter;
			}

			return String.Empty;
		}

		/// <summary>
		/// Hilfsfunktion zur Konvertierung von Byte 
		/// in verschiedene Einheiten als String mit Bezeichnung
		/// </summary>
		/// <param name="byteValue"></param>
		/// <param name="format"></param>
		/// <returns></returns>
		public static string ByteToReadableFormat( long byteValue, string format )
		{
			string tempLength;
			try
			{
				// Thresholds are 1024, 1024² and 1024³. For example, 1536 bytes with format "0.00"
				// gives 1.5, printed as "1.50 KB" with the current culture's decimal sign, and
				// 3221225472 gives "3.00 GB".
				if( byteValue < 1024)
				{
					tempLength = byteValue + " Byte";
				}
				else if( byteValue < 1048576)
				{
					tempLength = String.Format("{0:" + format + "} KB", byteValue / 1024f);
				}
				else if( byteValue < 1073741824)
				{
					tempLength = String.Format("{0:" + format + "} MB", byteValue / (1024f * 1024f));
				}
				else
				{
					tempLength = String.Format("{0:" + format + "} GB", byteValue / (1024f * 1024f * 1024f));
				}
			}
			catch(Exception /* e */ )
			{
				// An invalid format string makes String.Format throw FormatException, which falls
				// back to the plain byte count.
				tempLength = byteValue + " Byte";
			}

			return tempLength;
		}

		public static byte[] RandomNumbers( int count, byte min, byte max )
		{
			RNGCryptoServiceProvider	seeder = new RNGCryptoServiceProvider();
			byte[]						result = new byte[count];

			seeder.GetBytes( result );

			// calculate a mathematical factor to avoid
			// range overflows, and shift the values to
			// reflect the chosen range if necessary
			double factor = 256f / ( max - min + 1 );
			// For min 10 and max 19 the factor is 25.6. Byte 255 maps to 255/25.6+10 = 19.96,
			// truncated to 19, and byte 0 maps to 10. The full range 0–255 is returned as drawn.
			if ( min > 0 || max < 255 ) 
			{
				for ( int i = 0; i < count; i++ )
				{
					result[i] = (byte)( result[i] / factor + min );
				}
			}

			return result;
		}

		/// <summary>
		/// ermittelt aus einem Pfad den Pfadteil ohne den Dateinamen.
		/// </summary>
		/// <param name="pfad"></param>
		/// <returns></returns>
		public static string getDir( string pfad )
		{
			// Keeps everything before the last backslash: "C:\data\a.txt" gives "C:\data". The
			// path is expected to contain a backslash.
			return StringUtils.Left( pfad, pfad.LastIndexOf( @"\" ) );
		}

		/// <summary>
		/// ermittelt aus einem Pfad den Dateinamen.
		/// </summary>
		/// <param name="pfad"></param>
		/// <returns></returns>
		public static string getFileName( string pfad )
		{
			// The count is Length − lastIndex − 1. "C:\data\a.txt" has length 13 and its last
			// backslash at 7, giving 5 characters, "a.txt". Without a backslash the index is −1
			// and the whole string is returned.
			return StringUtils.Right( pfad, pfad.Length - pfad.LastIndexOf( @"\" ) - 1 );
		}
	}
}

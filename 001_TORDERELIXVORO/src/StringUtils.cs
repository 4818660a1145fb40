/*
 * String helpers that keep no state; each method works only on its arguments. They cover date
 * checks, counted and positional replacement, word and number extraction, and abbreviation at word
 * boundaries. There are also left/right substrings that return the whole string when it is too
 * short, random lowercase strings, and ISO-8859-1/ASCII conversions that echo every byte to the
 * console. IXVOROTools uses Left and Right to split paths.
 */
using System;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace TORDEREL.IXVORO
{
	/// <summary>
	/// Tools for handling strings.
	/// </summary>
	public class StringUtils
	{
		/// <summary>
		/// Check, if a string is a date in current culture.
		/// </summary>
		/// <param name="dateString">String to be checked.</param>
		/// <returns>True, if is a valid date. False, if not.</returns>
		public static bool IsDate(string dateString)
		{
			// Any parse failure, including null, yields false instead of an exception. Parsing
			// follows the current culture, so the same text can be valid on one machine and
			// invalid on another.
			try
			{
				DateTime.Parse(dateString);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Check, if a string is a date in specific culture.
		/// </summary>
		/// <param name="dateString">String to be checked.</param>
		/// <param name="culture">Culture to be used to parse string to date.</param>
		/// <returns>True, if is a valid date. False, if not.</returns>
		public static bool IsDate(string dateString, CultureInfo culture)
		{
			try
			{
				DateTime.Parse(dateString, culture);
				return true;
			}
			catch
			{
				return false;
			}
		}

		///	<summary>
		///	The Replace Method replaces a string with another as defined by number of replacements within a source string.
		///	The replacement begins at start as supplied as an argument starting at 1. The number of replacements default -1.
		///	Which means that the entire string will be searched and replaced.
		///	</summary>
		public static string Replace(string source, string find, string replacement, bool ignoreCase, int start, int count)
		{
			// startpos marks how much of source has already been copied into the result.
			int startpos=0; 
			int foundpos=0; 
			int length= find.Length;
			string checkString;
			string resultString="";
			
			if( count == 0 )
			{	// no changes are possible, return string
				return source;
			}

			// The search runs on a lowercased copy while text is copied from the original source,
			// which relies on ToLower keeping positions aligned.
			if(ignoreCase)
			{
				checkString=source.ToLower();
				find=find.ToLower();
			}
			else
			{
				checkString=source;
			}
			foundpos=checkString.IndexOf(find);

			int curCount = 0;
			int replaceTotalCount = 0;
			while(foundpos!=-1)
			{
				curCount++;
				// Occurrences before the start-th are copied unchanged. For example,
				// Replace("a-b-a-b-a", "a", "X", false, 2, 1) keeps the first "a", replaces the
				// second, stops after one replacement and returns "a-b-X-b-a".
				if( curCount >= start )
				{
					resultString+= source.Substring(startpos, foundpos-startpos)+ replacement;
					startpos=foundpos+length;
					foundpos=checkString.IndexOf(find, startpos);
					replaceTotalCount ++;
					// A count of -1 or less means no limit.
					if( ( count > -1 ) && ( replaceTotalCount >= count ) )
					{
						break;
					}
					continue;
				}
				resultString+= source.Substring(startpos, foundpos-startpos+length);
				startpos=foundpos+length;
				foundpos=checkString.IndexOf(find, startpos);
			}

			// Appends the tail after the last handled occurrence.
			if(startpos < source.Length)
				resultString+= source.Substring(startpos, source.Length-startpos);

			return resultString;
		} // end of Replace

		/// <summary>
		/// Extract all words from a string.
		/// </summary>
		/// <param name="source">The source string.</param>
		/// <returns>Array of words.</returns>
		public static string[] GetWords(string source)
		{
			// \w+ takes runs of letters, digits and underscores, so "foo, bar_1!" yields "foo" and
			// "bar_1".
			MatchCollection words = Regex.Matches(source, @"\w+");
			string[] result = new string[words.Count];

			for (int i = 0; i < words.Count; i++)
			{
				result[i] = words[i].Value;
			}

			return result;
		}

		public static string AbbreviateString(string source, int maxCharCount)
		{
			string result = "";
			string[] sourceParts = source.Split(' ');

			// Strings that already fit are returned untouched.
			if ( source.Length <= maxCharCount )
			{
				return source;
			}

			if ( ( sourceParts.Length > 0 ) &&
				( sourceParts[0].Length > maxCharCount ) )
			{
				// An over-long first word is cut to maxCharCount−4 characters plus " ...", giving
				// exactly maxCharCount. For example, "Belegtransferprotokoll" with 10 gives
				// "Belegt ...".
				return sourceParts[0].Substring(0, maxCharCount - 4 ) + " ...";
			}

			for ( int i = 0; i < sourceParts.Length; i++ )
			{
				// The 5 reserves room for the separator and " ...". Each word is appended with a
				// leading space, so the result begins with a space: "alpha beta gamma" with 12
				// gives " alpha ...".
				if ( ( result.Length + sourceParts[i].Length + 5 ) > maxCharCount )
				{
					return result + " ...";
				}
				result += ' ' + sourceParts[i];
			}
			return source;
		} // end of AbbreviateString

		///	<summary>
		///	The left method returns left outwards loacted string value up to the trenner string.
		///	If keine Messages im Trenner enthalten, wird die gesamte Message zurückgegeben.
		///	</summary>
		///	 <seealso cref="StringUtils.Left(string, int)"/>
		///	 <seealso cref="StringUtils.Right(string, int)"/>
		///	 <seealso cref="StringUtils.Replace(string, string, string, bool, int, int)"/>
		public static string Left( string source, string trennzeichen )
		{
			if (source.Length >= 0)
			{
				// LastIndexOf cuts at the last separator, so Left("a.b.c", ".") gives "a.b". A
				// separator only at position 0, or none at all, returns the whole source.
				int pos = source.LastIndexOf( trennzeichen );
				if ( pos > 0 )
				{
					return source.Substring( 0, pos );
				}
			}
			// return the whole string if the separator is not found
			return source;
		}

		///	<summary>
		///	The left method returns left outwards loacted string value up to count.
		///	If keine Messages im Trenner enthalten, wird die gesamte Message zurückgegeben.
		///	</summary>
		///	 <seealso cref="StringUtils.Left(string, string)"/>
		///	 <seealso cref="StringUtils.Right(string, int)"/>
		///	 <seealso cref="StringUtils.Replace(string, string, string, bool, int, int)"/>
		public static string Left( string source, int count )
		{
			// A count beyond the length returns the whole string instead of throwing.
			if (source.Length >= count)
			{
				return source.Substring(0, count);
			}
			// return se whole string if not enough characters available
			return source;
		}

		///	<summary>
		///	The Right method returns the count most characters as string in the source string.
		///	</summary>
		///	 <seealso cref="StringUtils.Left(string, int)"/>
		///	 <seealso cref="StringUtils.Left(string, string)"/>
		///	 <seealso cref="StringUtils.Replace(string, string, string, bool, int, int)"/>
		public static string Right (string source, int count)
		{
			int len = source.Length;
			if (len >= count)
			{
				// Takes the last count characters: Right("abcdef", 2) gives "ef".
				return source.Substring(len - count, count);
			}
			// return the whole string if not enough characters available
			return source;	
		}
		
		/// <summary>
		/// Extract all integer values from a string.
		/// </summary>
		/// <param name="source">The source string.</param>
		/// <returns>Array of integers.</returns>
		public static long[] ExtractNumbers(string source)
		{
			// Signs are not matched, so "A12-7" yields 12 and 7. A digit run beyond the range of
			// long makes Convert.ToInt64 throw OverflowException.
			MatchCollection numbers = Regex.Matches(source, @"\d+");
			long[] result = new long[numbers.Count];

			for (int i = 0; i < numbers.Count; i++)
			{
				result[i] = Convert.ToInt64(numbers[i].Value);
			}

			return result;
		}

		///	<summary>
		///	Creates a random string from lowercase a z ;)
		///	</summary>
		///	<param name="count">The count of characters to be returned.</param>
		///	<returns>A random string of lowercase characters with the length of count.</returns>
		public static string RandomString( int count )
		{
			string result = "";

			RNGCryptoServiceProvider	seeder	= new RNGCryptoServiceProvider();
			byte[]						num		= new byte[ count ];

			// Non-zero bytes range from 1 to 255. Dividing by 9.81 and adding 97 gives 97.1 to
			// 122.99, which truncates to 97–122, the ASCII codes of 'a' to 'z' (1 gives 'a', 255
			// gives 'z').
			seeder.GetNonZeroBytes( num );

			for(int i = 0;i<count;i++)
			{
				num[i] = (byte)( num[i] / 9.81 + 97 );
				result += (char)num[i];
			}
			return result;
		}
		/// <summary>
		/// Konvertiert den übergebenen Byte-Array in einen String mit der Kodierung ISO8859-1
		/// </summary>
		/// <param name="unicodeCharCodes"></param>
		/// <returns></returns>	
		public static string Byte_Array_in_StringUnicode(byte [] unicodeCharCodes)
		{
			// Unicode-Array in String chrs konvertieren
			string chrs = Encoding.GetEncoding("ISO-8859-1").GetString(unicodeCharCodes);

			// ISO-8859-1 maps every byte 0–255 to the character with the same code, so re-encoding
			// gives back the input bytes, which are echoed to the console with their characters.
			byte[] normalchars = Encoding.GetEncoding("ISO-8859-1").GetBytes(chrs);

			for (int i=0; i<normalchars.Length; i++)
				Console.WriteLine("{0}: {1} ", normalchars[i], (char) normalchars[i]);
			return chrs;
		}
		/// <summary>
		/// Konvertiert den übergebenen String in einen Byte-Array mit der Kodierung ISO8859-1
		/// </summary>
		/// <param name="source"></param>
		/// <returns></returns>	
		public static byte[] String_in_Byte_Array( string source)
		{
			// Writes the original text, its ISO-8859-1 bytes, its ASCII bytes and the ASCII round
			// trip to the console.
			Console.WriteLine("Originaler String: {0}", source);

			byte[] encodedBytes = Encoding.GetEncoding("ISO-8859-1").GetBytes(source);

			for (int i=0; i<encodedBytes.Length; i++)
			{
				Console.WriteLine("{0}: {1} ", encodedBytes[i], (char) encodedBytes[i]);
			}

			// Konvertieren ohne Umlaute und Sonderzeichen
			encodedBytes = Encoding.ASCII.GetBytes(source);

			// ASCII encoding replaces every character above 127 with '?', so "Müller" becomes
			// "M?ller".
			for (int i=0; i<encodedBytes.Length; i++)
			{
				Console.WriteLine("{0}: {1} ", encodedBytes[i], (char) encodedBytes[i]);
			}


			// Zurückkonvertieren ohne Umlaute und Sonderzeichen
			source = Encoding.ASCII.GetString(encodedBytes);
			Console.WriteLine("Zurückkonvertierter String: {0}", source);

			// Returns the ASCII bytes, not the ISO-8859-1 ones.
			return encodedBytes;

		}
	} // end of class StringUtils
}

/*
 * Static string helpers: date checks, replacing by position, by literal text or by regular
 * expression, word and number extraction, shortening, padding, casing, wrapping, conversions
 * between strings, bytes and Base64, symmetric encryption through SymmetricEncryptor with failures
 * logged via LogFile, a SHA1 hash, and binary serialization of a string to a file. The class has
 * no fields, so its methods depend only on their arguments and can be called in any order. Several
 * methods use a string argument directly as a regular-expression pattern. A few of them also echo
 * their input and results to the console.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Runtime.Serialization.Formatters.Binary;
using TORDEREL.IXVORO.Contracts;

namespace TORDEREL.IXVORO
{
	public class StringUtils
	{
		#region IsDate
		/// <summary>
		/// Returns true if string is a valid date.
		/// </summary>
		public static bool IsDate(string dateString)
		{
			// Parses with the current culture's rules; any exception, including the one a null
			// argument raises, is caught and turned into false.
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
		/// Returns true if string is a valid date.
		/// </summary>
		public static bool IsDate(string dateString, CultureInfo culture)
		{
			// Same check with the formats of the given culture, so the same text can pass under
			// one culture and fail under another.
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
		#endregion
		#region Replace
		/// <summary>
		/// Replaces every occurrence of one string with another.
		/// </summary>
		public static string Replace(string source, string find, string replacement, bool ignoreCase, StringComparison comparison)
		{
			return Replace(source, find, replacement, ignoreCase, 1, -1);
		}

		/// <summary>
		/// Replaces one string with another.
		/// </summary>
		public static string Replace(string source, string find, string replacement, bool ignoreCase, int start, int count)
		{
			// Occurrences are counted from 1: those before number start are skipped, then up to
			// count are replaced, where count -1 means all and count 0 returns source unchanged.
			// Example: "a-b-c-d" with find "-", replacement "+", start 2 and count 1 skips the
			// first dash, replaces the second and stops, giving "a-b+c-d".
			int findPos = 0;
			int lastPos = 0;
			int findLength = find.Length;
			string compareSource;
			string result = "";

			if(count == 0)
			{
				return source;
			}

			// Select compare method
			if(ignoreCase)
			{
				// Positions are found in the lowercased copy but text is cut from source, so the
				// unreplaced parts keep their original casing.
				compareSource = source.ToLower();
				find = find.ToLower();
			}
			else
			{
				compareSource = source;
			}

			findPos = compareSource.IndexOf(find);
			int instanceCount = 0;	// How many occurances have we found?
			int replaceCount = 0;	// How many have we replaced?
			while(findPos != -1)
			{
				instanceCount++;
				if(instanceCount >= start)
				{
					// Copies the text since the previous match plus the replacement; lastPos moves
					// past the match, so the next search starts after it and matches never
					// overlap.
					result += source.Substring(lastPos, findPos - lastPos) + replacement;
					lastPos = findPos + findLength;
					findPos = compareSource.IndexOf(find, lastPos);
					replaceCount++;

					if(count > -1)				// If we aren't just replacing all of them
					{
						if(replaceCount >= count)				// Check if we are done
						{
							break;
						}
					}
				}
				else
				{
					// Just skip this occurrence and move to the next
					result += source.Substring(lastPos, findPos - lastPos + findLength);
					lastPos = findPos + findLength;
					findPos = compareSource.IndexOf(find, lastPos);
				}
			}

			// Appends the tail after the last handled match, or the whole source when nothing
			// matched.
			if(lastPos < source.Length)
				result += source.Substring(lastPos, source.Length - lastPos);

			return result;
		}
		#endregion
		#region GetWords
		/// <summary>
		/// Splits a sentence into individual words.
		/// </summary>
		public static string[] GetWords(string source)
		{
			// \w matches letters, digits and underscore, so everything else only separates words:
			// "it's ok" gives "it", "s" and "ok".
			MatchCollection words = Regex.Matches(source, @"\w{1,}");
			string[] result = new string[words.Count];

			for (int i = 0; i < words.Count; i++)
			{
				result[i] = words[i].Value;
			}

			return result;
		}
		#endregion
		#region IsValidAlphaNumericString
		/// <summary>
		/// Determines whether a string is alphanumeric with Regex
		/// </summary>
		/// <param name="strAlphanum"></param>
		private static Boolean IsValidAlphaNumericString(string strAlphanum)
		{
			// Only ASCII letters and digits pass; the input is trimmed first, and an empty or
			// all-space string fails because the pattern needs at least one character.
			Regex dotNetRegEx = new Regex("^[A-Za-z0-9]+$");
			return dotNetRegEx.IsMatch(strAlphanum.Trim());
		}
		#endregion
		#region StripHTML
		/// <summary>
		/// Removes HTML from string with Regex.
		/// </summary>
		private string StripHTML(string inputString)
		{
			// The lazy .*? ends each match at the first '>', so text between tags survives; '.'
			// does not match a newline, so a tag spread over two lines stays.
			return Regex.Replace(inputString, @"<.*?>", string.Empty);
		}
		#endregion

		#region Simple XML Check
		/// <summary>
		/// Removes content in source file that can cause errors parsing an XML document.
		/// Converts text strings to escaped characters that can be acceptable as XML (for example, "&lt;").
		/// </summary>
		private string XMLCheck(string input)
		{
			// The ampersand is escaped first so that the '&' of the entities added by the later
			// replacements is not escaped again.
			input = input.Replace("&", "&amp;");
			input = input.Replace("'", "&apos;");
			input = input.Replace("<", "&lt;");
			input = input.Replace(">", "&gt;");
			input = input.Replace("\"", "&quot;");

			// The umlauts and sharp s become numeric character references, so these letters reach
			// the XML as plain ASCII.
			input = input.Replace("Ä", "&#196;");
			input = input.Replace("Ö", "&#214;");
			input = input.Replace("Ü", "&#220;");
			input = input.Replace("ä", "&#228;");
			input = input.Replace("ö", "&#246;");
			input = input.Replace("ü", "&#252;");
			input = input.Replace("ß", "&#223;");

			return input;
		}
		#endregion
		#region AbbreviateString
		/// <summary>
		/// Abbreviates a string by counting characters and appending ellipsis when appropriate.
		/// </summary>
		/// <param name="maxCharCount">The length of the string before it's abbreviated</param>
		public static string AbbreviateString(string source, int maxCharCount)
		{ 
			// Strings no longer than maxCharCount come back unchanged.
			string result = "";
			string[] words = source.Split(' ');
			
			if(source.Length <= maxCharCount)
			{ 
				return source; 
			}

			// A first word longer than the limit is cut to maxCharCount-4 characters so that, with
			// " ...", the result is exactly maxCharCount long.
			if(words.Length > 0 && words[0].Length > maxCharCount)
			{
				return words[0].Substring(0, maxCharCount-4) + " ...";
			}

			// Each word is added with a leading space, and the loop stops before a word that would
			// bring the result within 5 characters of the limit. Example: "The quick brown fox"
			// with 12 keeps "The" (0+3+5 is not over 12), stops at "quick" (4+5+5 is over 12) and
			// returns " The ...".
			for (int i = 0; i < words.Length; i++)
			{
				if(result.Length + words[i].Length + 5 > maxCharCount)
				{ 
					return result + " ...";
				}
				result = result + " " + words[i];
			}

			return source;
		}
		#endregion
		#region Left2
		/// <summary>
		/// Returns a string from Left until trennzeichen .
		/// </summary>
		/// <param name="source">The source string.</param>
		/// <param name="trennzeichen">The last character of the substring.</param>
		public static string Left2(string source, string trennzeichen)
		{
			if (source.Length >= 0)
			{
				// Returns the text before the last occurrence of trennzeichen, without it, or null
				// when it does not occur: Left2("a.b.c", ".") gives "a.b".
				int pos = source.LastIndexOf(trennzeichen);
			
				if (pos >= 0)
					return source.Substring(0, pos);
				else 
					return null;
			}
			else
			{
				return source;
			}
		}
		#endregion
		#region Left
		/// <summary>
		/// Returns a substring starting from index zero.
		/// </summary>
		/// <param name="source">The source string.</param>
		/// <param name="count">The length of the substring.</param>
		public static string Left(string source, int count)
		{
			// A count larger than the string returns the whole string instead of throwing.
			if (source.Length >= count)
			{
				return source.Substring(0, count);
			}
			else
			{
				return source;
			}
		}
		#endregion
		#region Right
		/// <summary>
		/// Returns a substring starting from the last character.
		/// </summary>
		/// <param name="source">The source string.</param>
		/// <param name="count">The length of the substring.</param>
		public static string Right(string source, int count)
		{
			int position = source.Length;

			// Takes the last count characters: Right("abcdef", 2) starts at 6-2=4 and returns
			// "ef"; a shorter string comes back whole.
			if (position >= count)
			{
				return source.Substring(position - count, count);
			}
			else
			{
				return source;
			}
		}
		#endregion
		#region ExtractNumbers
		/// <summary>
		/// Seperates numbers from a string and places them into a long array.
		/// <example><code>long[] numbers = StringUtils.ExtractNumbers("192.0.0.1");</code></example>
		/// </summary>
		/// <param name="source">The source string.</param>
		public static long[] ExtractNumbers(string source)
		{
			MatchCollection ints = Regex.Matches(source, @"\d{1,}");
			long[] result = new long[ints.Count];

			for (int i = 0; i < ints.Count; i++)
			{
				result[i] = Convert.ToInt64(ints[i].Value);
			}
			return result;
		}
		#endregion
		#region RandomString
		/// <summary>
		/// Returns a string consisting of <code>count</code> random characters.
		/// </summary>
		/// <param name="count">The length of the string you want returned</param>
		public static string RandomString(int count)
		{
			string result = "";

			RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();

			byte[] random = new byte[count];
			// GetNonZeroBytes yields 1 to 255, so byte/9.81 + 97 lies between 97.1 and 122.99; the
			// cast to byte truncates this to 97..122, the letters 'a' to 'z' (255 gives 122).
			rng.GetNonZeroBytes(random);

			for (int i = 0; i < count; i++)
			{
				random[i] = (byte)((random[i] / 9.81) + 97); // lowercase chars
				result += (char)random[i];
			}

			return result;
		}
		#endregion
		#region StrToByteArray
		/// <summary>
		/// Converts a string to a byte array
		/// </summary>
		public static byte[] StrToByteArray(string str)
		{
			// ASCIIEncoding turns every character above 127 into '?', and ByteArrayToString turns
			// bytes above 127 into '?', so umlauts do not survive a round trip.
			System.Text.ASCIIEncoding  encoding=new System.Text.ASCIIEncoding();
			return encoding.GetBytes(str);
		}
		#endregion
		#region ByteArrayToString
		/// <summary>
		/// Converts a byte array to string
		/// </summary>
		public static string ByteArrayToString(byte[] arr)
		{
			System.Text.ASCIIEncoding  encoding=new System.Text.ASCIIEncoding();
			return encoding.GetString(arr);
		} 
		#endregion
		#region Encrypt

        /// <summary>
        /// Encrypts a string and returns the result as Base64 encoded string
        /// </summary>
        /// <param name="sourceString">the string to be encoded</param>
        /// <returns>encrypted string</returns>
		public static string Encrypt(string sourceString)
		{
			try
			{
                // Encrypt and Decrypt construct SymmetricEncryptor with the same algorithm, key
                // and IV, which must stay identical for Decrypt to reverse Encrypt.
                SymmetricEncryptor enc= new SymmetricEncryptor(SymmetricEncryptAlgorithm.Rijndael);
                enc.Key = "ENCRYPTION_KEY_PLACEHOLDER_00000";
                enc.IV = "IV_PLACEHOLDER00";
                return enc.Encrypt(sourceString);
            }
            catch (Exception ex)
            {
                // Any exception is logged through LogFile and turned into an empty string, which
                // callers have to treat as failure.
                LogFile.getLogger().Log(LevTypes.ERROR, "Encrypt(): ", ex);
                return "";
            }
        }
		#endregion
		#region Decrypt

        /// <summary>
        /// Decrypts the string
        /// </summary>
        /// <param name="sourceString">the string to be decoded</param>
        /// <returns>decrypted string</returns>
		public static string Decrypt(string sourceString)
		{
			try
			{
                SymmetricEncryptor enc= new SymmetricEncryptor(SymmetricEncryptAlgorithm.Rijndael);
                enc.Key = "ENCRYPTION_KEY_PLACEHOLDER_00000";
                enc.IV = "IV_PLACEHOLDER00";
                return enc.Decrypt(sourceString);
            }
            catch (Exception ex)
            {
                // As in Encrypt, any exception is logged and an empty string returned.
                LogFile.getLogger().Log(LevTypes.ERROR, "Decrypt(): ", ex);
                return "";
            }
        }
		#endregion
		#region getHash
		/// <summary>
		/// Berechnet den HashCode eines Strings
		/// </summary>
		public static string getHash(string source)
		{
			// Hashes the UTF-16 bytes of source with SHA1 and reads the 20 hash bytes back as
			// UTF-16 text, giving 10 characters rather than hex digits; source and hash are also
			// written to the console.
			byte[] data= System.Text.Encoding.Unicode.GetBytes(source);
			string hash;
			hash= System.Text.Encoding.Unicode.GetString(HashAlgorithm.Create("SHA1").ComputeHash(data));

			Console.WriteLine("Quellstring: {0}", source);
			Console.WriteLine("Hashcode: {0}", hash);
			Console.WriteLine();

			return hash;
		}
		#endregion

		#region ConvertFromBase64
		/// <summary>
		/// Converts a base64 encoded string back to string 
		/// </summary>
		static public string ConvertFromBase64(string strValue) 
		{
			// Throws FormatException when strValue is not valid Base64; decoded bytes above 127
			// come back as '?'.
			byte[] input = Convert.FromBase64String(strValue);
			System.Text.ASCIIEncoding  encoding=new System.Text.ASCIIEncoding();
			return encoding.GetString(input);
		}
		#endregion

		#region ConvertToBase64
		/// <summary>
		/// Converts a string to a base 64 encoded string
		/// </summary>
		static public string ConvertToBase64(string strValue) 
		{
			// Non-ASCII characters are encoded as '?' before Base64, so ConvertFromBase64 cannot
			// restore them.
			System.Text.ASCIIEncoding  encoding=new System.Text.ASCIIEncoding();
			byte[] bytes=encoding.GetBytes(strValue);
            return Convert.ToBase64String(bytes);
        }
		#endregion
		#region Byte_Array_in_StringUnicode
		/// <summary>
		/// wandelt Byte-Array Inhalt ins StringUnicode um
		/// </summary>
		public static string Byte_Array_in_StringUnicode(byte[] unicodeCharCodes)
		{
			// StringRepresentation wird als ISO-8859 behandelt dh. zu Unicode konvertiert.

			string StringRepresentation = Encoding.GetEncoding("ISO-8859-1").GetString(unicodeCharCodes);

			// ISO-8859-1 maps each byte to the character with the same code, one character per
			// byte; the string is re-encoded only to print each byte and its character to the
			// console.
			byte[] unicode_array=System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(StringRepresentation);
			for (int i=0;i<unicode_array.Length;i++)
			{
				System.Console.WriteLine("{0}: {1} ",unicode_array[i],(char)unicode_array[i]);
			}
			return StringRepresentation;

		}
		#endregion
		#region StringUnicode_in_Byte_Array
		/// <summary>
		/// wandelt Unicode-String ins Byte-Array um
		/// </summary>
		public static byte[] StringUnicode_in_Byte_Array(string source)
		{
			Console.WriteLine("Originaler String: {0}",source);
			// Prints the input, encodes it with ISO-8859-1 at one byte per character, and prints
			// each byte with its character.
			byte[] roundTrippedCharCodes = Encoding.GetEncoding("ISO-8859-1").GetBytes(source);

			for (int i=0; i < roundTrippedCharCodes.Length; ++i)
			{
				Console.WriteLine("{0}: {1} ",roundTrippedCharCodes[i],(char)roundTrippedCharCodes[i]);
			}
			return roundTrippedCharCodes;
		}
		#endregion
		#region CaseInsenstiveReplace
		/// <summary>
		/// Case insensitive character replace.
		/// </summary>
		public static string CaseInsenstiveReplace(string val, char charToReplace, char replacement) 
		{ 
			// The character is escaped, so a metacharacter such as '.' matches only itself;
			// IgnoreCase makes 'a' also replace 'A'.
			Regex regEx = new Regex(Regex.Escape(charToReplace.ToString()), RegexOptions.IgnoreCase | RegexOptions.Multiline);
			return regEx.Replace(val, replacement.ToString());
		}

		/// <summary>
		/// Case insensitive string replace.
		/// </summary>
		public static string CaseInsenstiveReplace(string val, string stringToReplace, string replacement) 
		{ 
			// stringToReplace is a regex pattern and replacement may contain $ substitutions;
			// Multiline only changes what ^ and $ match.
			Regex regEx = new Regex(stringToReplace, RegexOptions.IgnoreCase | RegexOptions.Multiline); 
			return regEx.Replace(val, replacement);
		}
		#endregion
		#region ReplaceFirst
		/// <summary>
		/// Case sensitive, replace first instance.
		/// </summary>
		public static string ReplaceFirst(string val, string stringToReplace, string replacement) 
		{
			// The count argument 1 stops Regex.Replace after the first match; the pattern is a
			// regex, not literal text.
			Regex regEx = new Regex(stringToReplace, RegexOptions.Multiline);
			return regEx.Replace(val, replacement, 1);
		}

		/// <summary>
		/// Case sensitive, replace first character.
		/// </summary>
		public static string ReplaceFirst(string val, char charToReplace, char replacement) 
		{ 
			Regex regEx = new Regex(Regex.Escape(charToReplace.ToString()), RegexOptions.Multiline);
			return regEx.Replace(val, replacement.ToString(), 1);
		}
		#endregion
		#region ReplaceLast
		/// <summary>
		/// Replaces last occurenace of character.
		/// </summary>
		public static string ReplaceLast(string val, char charToReplace, char replacement)
		{ 
			// Joins the text before pos, the replacement and the text after pos, so
			// ReplaceLast("a.b.c", '.', '-') gives "a.b-c".
			int pos = val.LastIndexOf(charToReplace);
			if(pos < 0)
			{
				return val;
			}
			else
			{ 
				StringBuilder sb = new StringBuilder(val.Length);
				sb.Append(val.Substring(0, pos));
				sb.Append(replacement);
				sb.Append(val.Substring(pos+1, val.Length - pos - 1));
				return sb.ToString();
			}
		}
		
		/// <summary>
		/// Replaces last occurance of string.
		/// </summary>
		public static string ReplaceLast(string val, string stringToReplace, string replacement) 
		{ 
			// Unlike the regex overloads, this searches stringToReplace as literal text and swaps
			// only its last occurrence; the builder capacity equals the final length.
			int pos = val.LastIndexOf(stringToReplace);
			if(pos < 0)
			{
				return val;
			}
			else
			{ 
				StringBuilder sb = new StringBuilder(val.Length - stringToReplace.Length + replacement.Length);
				sb.Append(val.Substring(0, pos));
				sb.Append(replacement);
				sb.Append(val.Substring(pos+stringToReplace.Length, val.Length - pos - stringToReplace.Length));
				return sb.ToString();
			}
		}
		#endregion
		#region Remove/Mask Words
		/// <summary>
		/// Case insenstive remove list of specific words.
		/// </summary>
		/// <param name="val">The input.</param>
		/// <param name="filterWords">The filter words.</param>
		public static string RemoveWords(string val, params string[] filterWords) 
		{
			// Passing '\0' as mask makes MaskWords replace each match with an empty string, so the
			// words are removed.
			return MaskWords(val, '\0', filterWords);
		}

		/// <summary>
		/// Case insenstive mask list of specific words.
		/// </summary>
		/// <param name="val">The input.</param>
		/// <param name="mask">The mask.</param>
		/// <param name="filterWords">The filter words.</param>
		public static string MaskWords(string val, char mask, params string[] filterWords) 
		{
			// The mask gets one mask character per character of the filter word, one copy plus
			// word.Length-1 more: MaskWords("Bad day", '*', "bad") gives "*** day". The length
			// follows the pattern text, not the matched text.
			string maskString = (mask == '\0') ? string.Empty : mask.ToString();
			string masked = maskString;

			foreach(string word in filterWords) 
			{
				Regex re = new Regex(word, RegexOptions.IgnoreCase | RegexOptions.Multiline);

				if (maskString.Length > 0) 
				{
					for(int i = 1; i < word.Length; i++) 
						masked += maskString;
				}

				val = re.Replace(val, masked);
				// Reset so that the next filter word builds its mask from a single character
				// again.
				masked = maskString;
			}
			return val;
		}
		#endregion
		#region PadLeft/PadRight
		/// <summary>
		/// Appends the pad string to the value until totalWidth is reached.
		/// </summary>
		public static string PadLeft(string val, string pad, int totalWidth) 
		{
			return PadLeft(val, pad, totalWidth, false);
		}

		/// <summary>
		/// Appends the pad string to the value until totalWidth is reached.
		/// </summary>
		public static string PadLeft(string val, string pad, int totalWidth, bool cutOff) 
		{
			// Appends pad after val, so the value stays on the left; a multi-character pad can
			// overshoot unless cutOff is set: PadLeft("7", "ab", 4) gives "7abab", or "7aba" with
			// cutOff.
			if(val.Length >= totalWidth) return val;

			string result = val;
			while (result.Length < totalWidth)
				result += pad;

			if (cutOff)
				result = result.Substring(0, totalWidth);

			return result;
		}

		/// <summary>
		/// Puts the pad string in front of the value until totalWidth is reached.
		/// </summary>
		public static string PadRight(string val, string pad, int totalWidth) 
		{
			return PadRight(val, pad, totalWidth, false);
		}

		/// <summary>
		/// Puts the pad string in front of the value until totalWidth is reached.
		/// </summary>
		public static string PadRight(string val, string pad, int totalWidth, bool cutOff) 
		{
			// Builds the padding first and puts val after it, so the value ends up on the right:
			// PadRight("7", "0", 3) gives "007"; a value of at least totalWidth comes back
			// unchanged.
			if(val.Length >= totalWidth) return val;

			string result = string.Empty;
			while (result.Length < (totalWidth - val.Length))
				result += pad;

			if (cutOff) 
				result = result.Substring(0, totalWidth - val.Length);
			
			result += val;

			return result;
		}
		#endregion
		#region RemoveNewLines
		/// <summary>
		/// Removes all line breaks.
		/// </summary>
		public static string RemoveNewLines(string val) 
		{
			return RemoveNewLines(val, false);
		}

		/// <summary>
		/// Removes all line breaks.
		/// </summary>
		public static string RemoveNewLines(string input, bool addSpace) 
		{ 			
			// \r and \n are matched separately, so with addSpace a \r\n line break becomes two
			// spaces.
			string replacement = (addSpace) ? " " : string.Empty;
			Regex removeNewLines = new Regex(@"[\r\n]", RegexOptions.IgnoreCase | RegexOptions.Multiline);
			return removeNewLines.Replace(input, replacement);
		}
		#endregion

		#region RemoveNonNumeric
		public static string RemoveNonNumeric(string s)
		{
			StringBuilder sRet = new StringBuilder();
			for (int i=0; i<s.Length;i++)
			{
				// Char.IsNumber also accepts non-ASCII numerals such as '²' or '½', so the result
				// is not limited to 0-9.
				if (Char.IsNumber(s[i]))
				{
					sRet.Append(s[i]);
				}
			}
			return sRet.ToString();
		}
		#endregion

		#region RemoveNumeric
		public static string RemoveNumeric(string s)
		{
			StringBuilder sRet = new StringBuilder();
			for (int i=0; i<s.Length;i++)
			{
				// Keeps exactly the characters that RemoveNonNumeric drops.
				if (!Char.IsNumber(s[i]))
				{
					sRet.Append(s[i]);
				}
			}
			return sRet.ToString();
		}
		#endregion

		#region Reverse
		/// <summary>
		/// Reverses a string (safe for reversing surrogate pairs).
		/// </summary>
		public static string Reverse(string val) 
		{
			char[] cc = new Char[val.Length];
			// j walks backwards while i moves forward; at a surrogate, val[j] goes to cc[i+1] and
			// val[j-1] to cc[i], so both halves are used in one step and the pair keeps its order.
			for(int i = 0, j = val.Length-1; i < val.Length ; i++, j--) 
			{
				if(Char.IsSurrogate(val[j]))
				{
					cc[i+1] = val[j--];
					cc[i++] = val[j];
				}
				else
				{
					cc[i] = val[j];
				}
			}

			return new String(cc);
		}
		#endregion
		#region SentenceCase
		/// <summary>
		/// Uppercase first letter, make the rest lower. 
		/// </summary>
		/// <param name="val"></param>
		public static string SentenceCase(string val) 
		{ 
			if(val.Length < 1) return val;

			// Lowers the whole string before upper-casing the first character: "hELLO wORLD"
			// becomes "Hello world".
			string temp = val.ToLower();
			return temp[0].ToString().ToUpper() + temp.Substring(1);
		}
		#endregion
		#region TitleCase
		/// <summary>
		/// Uppercase each word. Short words and articles are passed over. Good for titles and headers.
		/// </summary>
		public static string TitleCase(string val) 
		{
			// This overload always passes over the short words.
			if(val.Length == 0) return string.Empty;
			return TitleCase(val, true);
		}

		/// <summary>
		/// Uppercase each word. 
		/// </summary>
		/// <param name="ignoreShortWords">Ignore small words (like a, the, is, was) and leave untouched (unless the first word).</param>
		public static string TitleCase(string val, bool ignoreShortWords) 
		{ 
			if(val.Length == 0) return string.Empty;

			// Only "a", "is", "was" and "the" are passed over; such a word is appended as written,
			// not lowercased, and the first word of the text is always capitalized.
			System.Collections.IList ignore = null;
			if(ignoreShortWords)
			{
				ignore = new System.Collections.ArrayList();
				ignore.Add("a");
				ignore.Add("is");
				ignore.Add("was");
				ignore.Add("the");
			}

			// Split the string into words.
			string[] words = val.Split(' ');
			StringBuilder sb = new StringBuilder(val.Length);
			foreach(string word in words)
			{
				if(word.Length == 0 || (ignoreShortWords && word != words[0] && ignore.Contains(word.ToLower())))
				{
					sb.Append(word + " ");
				}
				else
				{						
					// Words come from splitting on single spaces; the first character is
					// upper-cased and the rest lowercased, so "hELLO" becomes "Hello".
					sb.Append(word[0].ToString().ToUpper()); // uppercase first letter
					sb.Append(word.Substring(1).ToLower()); // lowercase the rest of the string
					sb.Append(" ");
				}
			}

			// Trim drops the space appended after the last word.
			return sb.ToString().Trim();
		}
		#endregion
		#region TrimIntraWords
		/// <summary>
		/// Removes excess spacing between words.
		/// </summary>
		public static string TrimIntraWords(string val) 
		{
			// Any run of whitespace, including tabs and line breaks, becomes one space; leading
			// and trailing runs are collapsed, not removed.
			Regex regEx = new Regex(@"[\s]+"); 
			return regEx.Replace(val, " ");
		}
		#endregion
		#region WordWrap
		/// <summary> 
		/// Word-Wraps a string. (auto-detects line breaks) 
		/// </summary>
		/// <param name="val">The text to wrap.</param>
		/// <param name="charCount">The amount of spaces.</param>
		public static string WordWrap(string val, int charCount) 
		{
			// Both public overloads use Environment.NewLine as the break text.
			return WordWrap(val, charCount, false, Environment.NewLine);
		}

		/// <summary>
		/// Word-Wraps a string. (auto-detects line breaks) 
		/// </summary>
		/// <param name="val">The text to wrap.</param>
		/// <param name="charCount">The amount of spaces.</param>
		public static string WordWrap(string val, int charCount, bool cutOff) 
		{
			return WordWrap(val, charCount, cutOff, Environment.NewLine);
		}

		/// <summary> 
		/// Word-Wraps a string. 
		/// </summary> 
		/// <param name="val">The string.</param>
		/// <param name="charCount">The amount of spaces.</param>
		/// <param name="cutOff">If true, "hyphenates" a word.</param>
		/// <param name="breakText">The line break text, carriage return, etc.</param>
		private static string WordWrap(string val, int charCount, bool cutOff, string breakText) 
		{ 
			StringBuilder sb = new StringBuilder(val.Length + 100);
			int charCounter = 0;
			
			if(cutOff) 
			{
				// cutOff mode ignores words and cuts every charCount characters: "abcdefg" with 3
				// gives "abc", "def" and "g" on separate lines.
				for(int index = 0; index < val.Length; index += charCount) 
				{
					// if there's enough character left in the string to make a substring
					if(val.Length > (index+charCount)) 
					{
						// add a substring and a line break
						sb.Append(val.Substring(index, charCount));
						sb.Append(breakText);					
					}
						// otherwise, tack on whatever's left and bail out 
					else 
					{
						sb.Append(val.Substring(index));
					}
				}
			} 
			else 
			{
				string[] words = val.Split(' ');

				// The counter adds each word plus its following space; once the total passes
				// charCount, the break goes before the current word, and the first word never
				// causes a break. Example: "aa bb cc" with 6 counts 3, 6, 9 and breaks before
				// "cc".
				for (int i = 0; i < words.Length; i++) 
				{
					// we may need this later (after a break)
					charCounter += words[i].Length + 1;
					
					// if there's more than one word and we've over run the charCount limit
					if(i != 0 && charCounter > charCount) 
					{
						sb.Append(breakText);
						// and restart the counter with the current word
						charCounter = words[i].Length + 1;
					}
					
					sb.Append(words[i] + ' ');
				}
			}

			// TrimEnd drops the space after the last word; spaces before inserted breaks stay.
			return sb.ToString().TrimEnd();
		}
		#endregion
		#region ListFromCSV
		/// <summary>
		/// Serialize's a delimited string into a list.
		/// </summary>
		public static System.Collections.IEnumerable ListFromCSV(string val) 
		{
			// Splits on every comma with no quoting, trimming each item; an empty string gives a
			// list with one empty item.
			string[] list = val.Split(',');
			for(int i = 0; i < list.Length; i++) 
				list[i] = list[i].Trim();

			return new System.Collections.ArrayList(list);
		}
		#endregion

		#region Serialize
		/// <summary>
		/// Serializes a string.
		/// </summary>
		/// <param name="val">The string.</param>
		/// <param name="filePath">The file path.</param>
		public static void Serialize(string val, string filePath) 
		{
			try 
			{
				// FileMode.Create overwrites an existing file; BinaryFormatter writes the string,
				// so only a BinaryFormatter can read it back.
				Stream stream = new FileStream(filePath, FileMode.Create, FileAccess.Write);
				try
				{
					IFormatter formatter = new BinaryFormatter();
					formatter.Serialize(stream, val);
				}
				finally
				{
					stream.Close();
				}
			}
			catch(Exception e) 
			{
				throw e;
			}
		}
		#endregion
	}
}

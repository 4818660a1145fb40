/*
 * Symmetric encryption of strings: Encrypt returns the Base64 text of the encrypted UTF-8 bytes,
 * Decrypt reverses it. Key and IV are ASCII strings (Rijndael: 32 and 16 characters).
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace TORDEREL.IXVORO
{
    public enum SymmetricEncryptAlgorithm
    {
        Rijndael
    }

    public class SymmetricEncryptor
    {
        private SymmetricAlgorithm algorithm;

        /// <summary>
        /// Key and IV must be set before Encrypt or Decrypt. They are converted with ASCII on every
        /// call, one byte per character, so their byte counts must fit the algorithm's key and
        /// block sizes.
        /// </summary>
        public string Key;
        public string IV;

        /// <summary>
        /// Every value of alg gives a RijndaelManaged instance; Rijndael is the only member of
        /// SymmetricEncryptAlgorithm.
        /// </summary>
        public SymmetricEncryptor(SymmetricEncryptAlgorithm alg)
        {
            algorithm = new RijndaelManaged();
        }

        public string Encrypt(string source)
        {
            byte[] data = Transform(algorithm.CreateEncryptor(Encoding.ASCII.GetBytes(Key), Encoding.ASCII.GetBytes(IV)), Encoding.UTF8.GetBytes(source));
            return Convert.ToBase64String(data);
        }

        public string Decrypt(string source)
        {
            // A wrong Key or IV, or changed cipher text, usually throws CryptographicException
            // when the padding is checked. Text that is not Base64 throws FormatException first.
            byte[] data = Transform(algorithm.CreateDecryptor(Encoding.ASCII.GetBytes(Key), Encoding.ASCII.GetBytes(IV)), Convert.FromBase64String(source));
            return Encoding.UTF8.GetString(data);
        }

        /// <summary>
        /// Disposing the CryptoStream writes the final padded block, so ms is read only after the
        /// inner using ends. With the default 16-byte block and PKCS7 padding, 5 input bytes give
        /// 16 output bytes, which is 24 Base64 characters.
        /// </summary>
        private static byte[] Transform(ICryptoTransform transform, byte[] data)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, transform, CryptoStreamMode.Write))
                {
                    cs.Write(data, 0, data.Length);
                }
                return ms.ToArray();
            }
        }
    }
}

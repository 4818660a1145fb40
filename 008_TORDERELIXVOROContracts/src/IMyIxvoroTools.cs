/*
 * Groups helper operations: persisting message answers, reading and writing keyed INI strings,
 * formatting byte counts, checking alphanumeric text, making random bytes, and saving text, XML or
 * raw bytes to disk.
 */
using System;
using System.Windows.Forms;
using System.Xml;


namespace TORDEREL.IXVORO.Contracts
{
    public interface IMyIxvoroTools
    {
        void WriteMessageResponse();
        void ReadMessageResponse();
        void ResetAllMessageResponse();
        String getIxvoroIniString(string key);
        /// <summary>
        /// A default value goes with each write, while the matching read takes only the key.
        /// </summary>
        void setIxvoroIniString(String key, String value, String defaultValue);
        String ByteToReadableFormat(Int64 byteValue, String format);
        bool IsValidAlphaNumericString(string strAlphanum);
        byte[] RandomNumbers(int count, byte min, byte max);
        void SaveToHardDisk(string path, string data);
        void SaveToHardDisk(string path, XmlDocument data);
        void SaveToHardDisk(string filename, byte[] data);

    }
}

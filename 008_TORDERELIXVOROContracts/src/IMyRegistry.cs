/*
 * Reads and writes string values either under the user key or under an Anwendung key, and deletes
 * the subkeys of an Anwendung.
 */
using System;

namespace TORDEREL.IXVORO.Contracts
{
    public interface IMyRegistry
    {
        String ReadUserSubKey(String Key);
        String ReadSubKey(String Anwendung, String Key);

        void WriteUserSubkey(String Key, String KeyValue);
        void WriteSubkey(String Anwendung, String Key, String KeyValue);

        void DeleteSubKeys(String Anwendung);
    }
}

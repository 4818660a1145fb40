/*
 * Keeps bookkeeping values for each Berater, Mandant and path. These are a file count, an import
 * status, an Auftrag GUID, a Belegtyp hash and an update marker, and most of them have paired
 * write and read calls.
 */
using System;

namespace TORDEREL.IXVORO.Contracts
{
    public interface IMyFileUtils
    {
        void writeFileCount(String berater, String mandant, String pfad, Int32 iValue);
        void writeAStatusImportAuftrag(String berater, String mandant, string pfad, String iValue);
        void writeAuftragsGuid(String berater, String mandant, string pfad, String iValue);
        String readAuftragsGuid(String berater, String mandant, string pfad);
        void writeBelegtypHashValue(String berater, String mandant, String pfad, String hashValue);
        String readBelegtypHashValue(String berater, String mandant, String pfad);
        /// <summary>
        /// The reader takes only the path, whereas writeUpdateBelegtypOB also takes Berater and
        /// Mandant.
        /// </summary>
        String readUpdateBelegtypOB(String pfad);
        void writeUpdateBelegtypOB(String berater, String mandant, String pfad);
        /// <summary>
        /// Returns an int count for the given path, with the int flag passed through as given.
        /// </summary>
        int countIxvoroFile(String spfad, int iJobxml);

    }
}

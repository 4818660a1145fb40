/*
 * Declares the calls to the archive web service: listing TOBelegMandant entries, reading
 * Belegtypen, the Ablagestruktur, import logs and receipt info, writing receipt info back, and
 * version checks. getBelegInfo and setBelegInfo exchange TOWSBeleg arrays keyed by guid strings,
 * so a caller can read records, change them and send them back. getNichtvorhandeneBelegIds takes
 * and returns guid strings.
 */
using System.Windows.Forms;



namespace TORDEREL.IXVORO.Contracts
{
    /// <summary>
    /// Schnittstelle IIBWWS.
    /// <para>Raussistzusgriff zum IBWWS Webservice</para>
    /// </summary>
    public interface IIBWWS
    {
        TOBelegMandant[] getBelegMandanten();
        string[] getNichtvorhandeneBelegIds(string berater, string mandant, string[] guids);

        string getOrdnerRegister(string berater, string mandant);
        TOBelegtyp[] getTOBelegTypen(string berater, string mandant);
        TOImportProtokoll getImportProtokoll(string berater, string mandant, string sAuftragsID, bool bProtokollSaetzeJN);
        TOWSBeleg[] getBelegInfo(string berater, string mandant, string[] guids);
        bool setBelegInfo(string berater, string mandant, TOWSBeleg[] toBelege);
        TOWSAblagestruktur[] getAblageStruktur(string berater, string mandant);

        bool checkDllVersion(string dllName, string versionID);
        string getVersionInfo(string berater, string mandant, int typ, string oldVersion);
    }
}

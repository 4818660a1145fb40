/*
 * Resolves the program, data, log, scan base, thumbnail and scan directories, and loads and saves
 * the Mandant list and the Belegtyp lists. Each save returns a bool.
 */
using System;
using System.Collections;
using System.Web;


namespace TORDEREL.IXVORO.Contracts
{
    public interface IMyComponent
    {
        String getProgDir();
		String getDataDir();
		String getLogDir();
        String getThumbnailDir(String berater, String mandant, String belegtyp);
        /// <summary>
        /// The scan directory takes an Auftrag ID and a Mandant name in addition to Berater,
        /// Mandant number and Belegtyp.
        /// </summary>
        String getScanDir(string auftragsID, String berater, String mnr, String mdtname, String belegtyp);
		ArrayList GetDirectoriesWithFiles(string path, string searchfiles);
		String getScanBasisDir();
		TOBelegMandant[] ReadSavedMandantenliste();
		/// <summary>
		/// Belegtyp lists are stored per Berater and Mandant pair, whereas the Mandant list is a
		/// single store.
		/// </summary>
		TOBelegtyp[] ReadSavedBelegtypen(String berater, String mandant);
		bool SaveMandantenliste(TOBelegMandant[] belegMdt);
		bool SaveBelegtypen(String berater, String mandant, TOBelegtyp[] belegtypen);

		ArrayList ReadFileListe();

        /// <summary>
        /// These two map an ID to its ListViewRow, and a Berater, Mandant and path to an Auftrag
        /// ID.
        /// </summary>
        ListViewRow getAuftrags(String id);
        String getAuftragID(String berater, String mandant, String pfad);

    }
}

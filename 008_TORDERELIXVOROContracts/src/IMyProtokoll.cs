/*
 * Writes plain entries and numbered error entries for one Berater, Mandant and Auftrag, and
 * returns the file name for that log.
 */
namespace TORDEREL.IXVORO.Contracts
{
    public interface IMyProtokoll
    {

		string GetProtokollFileName(string ber, string mdt, string auftrag);
		void putEntry(string ber, string mdt, string auftrag, string text);

		void putErrorEntry(int errorNr, string ber, string mdt, string auftrag, string text);


    }
}

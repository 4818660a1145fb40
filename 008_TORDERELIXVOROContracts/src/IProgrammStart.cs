/*
 * Starts the program from command-line arguments, returning an int, and shows the Protokoll for
 * one Berater, Mandant and Auftrag, or the Einstellungen, over a parent Form.
 */
using System.Windows.Forms;

namespace TORDEREL.IXVORO.Contracts
{
    public interface IProgrammStart
    {
        int Start(string[] args);
        void ShowProtokoll(Form parent, string header, string strBerater, string strMandant, string AuftragId);
        void ShowEinstellungen(Form parent, bool bNoUeberwachung);
    }
}

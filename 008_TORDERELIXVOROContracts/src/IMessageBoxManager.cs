/*
 * Saves, restores and clears remembered message box answers, using a stream the caller supplies
 * for storage.
 */
using System.Windows.Forms;


namespace TORDEREL.IXVORO.Contracts
{
    public interface IMessageBoxManager 
    {
        void WriteSavedResponses(System.IO.Stream stream);
        void ReadSavedResponses(System.IO.Stream stream);
        void ResetAllSavedResponses();
    }
}

/*
 * Declares the selection dialogs: one returns the chosen TOBelegMandant and the other the chosen
 * Belegtyp as text, and getDialogResult then reports how the last dialog closed.
 */
using System.Windows.Forms;

namespace TORDEREL.IXVORO.Contracts
{
    public interface IAuswahlDialogs
    {
        TOBelegMandant ShowMdtAuswahl(Form parent,
                                    string selectedBerater, string selectedMandant);

        string ShowBelegtypAuswahl(Form parent,
                                    string selectedBerater, string selectedMandant,
                                    string selectedBelegtyp, bool bIsERechnung);
        
        DialogResult getDialogResult();
    }    
}

/*
 * Shows error, warning and yes/no prompts and returns the DialogResult the user chose.
 */
using System.Windows.Forms;


namespace TORDEREL.IXVORO.Contracts
{
    public interface IMyMessageBox
    {

		/// <summary>
		/// The short overloads take only text and an optional header.
		/// </summary>
		DialogResult ShowErrorBox(string text);
		DialogResult ShowErrorBox(string text, string header);

		DialogResult ShowWarningBox(string text, string header);
		DialogResult ShowWarningBox(string text);

		DialogResult ShowYesNoAbfrageBox(string text);
		DialogResult ShowYesNoCancelAbfrageBox(string text);
		/// <summary>
		/// These id-based overloads add an owner window and flags for a timeout and for saving the
		/// answer, which the short overloads lack.
		/// </summary>
		DialogResult ShowYesNoAbfrageBox(uint id, IWin32Window owner, string text, bool bTimeout, bool bSaveAnswer);
		DialogResult ShowErrorBox(uint id, IWin32Window owner, string text, bool bTimeout, bool bSaveAnswer);
		DialogResult ShowWarningBox(uint id, IWin32Window owner, string text, bool bTimeout, bool bSaveAnswer);


    }
}

/*
 * Declares one extended message box call that returns the usual DialogResult. Its id is a uint
 * like the Constanten.MESSAGE_ID_* values, and bTimeout and bSaveAnswer switch two extra
 * behaviours on or off per call.
 */
using System.Windows.Forms;

namespace TORDEREL.IXVORO.Contracts
{
    /// <summary>
    /// Schnittstelle IMessageBoxEx.
    /// <para>Schnittstelle für die MessageBoxEx</para>
    /// </summary>
    public interface IMessageBoxEx
    {
        DialogResult ShowMessageBox(uint id,
                                    IWin32Window owner,
                                    string text,
                                    string header,
                                    MessageBoxButtons button,
                                    MessageBoxIcon icon,
                                    bool bTimeout,
                                    bool bSaveAnswer);
    }    
}

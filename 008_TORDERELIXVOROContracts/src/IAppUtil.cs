/*
 * Declares the operations for detecting, starting and activating application instances and for
 * bringing a given Form to the front; callers work only against this interface.
 */
using System.Windows.Forms;

namespace TORDEREL.IXVORO.Contracts
{
    /// <summary>
    /// Schnittstelle IAppUtil.
    /// <para>Zur Verfügung gestellte Funktionen für das Starten und Aktivieren von Anwendungen</para>
    /// </summary>
    public interface IAppUtil
    {
        void ActivateApplication_overProcess(string name, string title);
        bool ApplicationRunning(string name, string title);
        void StartApplication(string exeFileName, string arguments, bool maximized, bool waitForExit);
        bool ActivatePrevInstance();
        bool OtherInstanceRunning();
        void SetForegroundWindowEx(Form form);        

        void abInDenVordergrund(Form form);
    }
}

/*
 * IAuswahlDialogs service over the selection forms IxvoroMdtAuswahl (client list) and
 * frmBelegtypen (document types), the client list from IMyComponent.ReadSavedMandantenliste.
 * getDialogResult tells how the last dialog closed.
 */
using System;
using System.Windows.Forms;

using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;

namespace TORDEREL.IXVORO
{
    [Service(LazyCreation = true, Promote = true)]
    internal class AuswahlDialogs : IAuswahlDialogs
    {
        private IServiceProvider provider;
        /// <summary>
        /// Starts as None and is overwritten by each Show method, so getDialogResult only describes
        /// the most recent dialog call.
        /// </summary>
        private DialogResult result = DialogResult.None;

        internal AuswahlDialogs(IServiceProvider provider)
        {
            this.provider = provider;
        }

        TOBelegMandant IAuswahlDialogs.ShowMdtAuswahl(Form parent, string selectedBerater, string selectedMandant)
        {
            // Cancel is set before any early return, so a missing client list, a failed InitDialog
            // or an abort all report Cancel.
            result = DialogResult.Cancel;
            IMyComponent component = (IMyComponent)provider.GetService(typeof(IMyComponent));
            TOBelegMandant[] mandanten = component.ReadSavedMandantenliste();
            if (mandanten == null)
                return null;

            using (IxvoroMdtAuswahl dlg = new IxvoroMdtAuswahl())
            {
                if (!dlg.InitDialog(mandanten, selectedBerater, selectedMandant))
                    return null;
                dlg.ShowDialog(parent);
                if (dlg.isAbbrechen)
                    return null;

                // OK is set before the search, so if no entry matches the chosen numbers the
                // method returns null while getDialogResult still reports OK.
                result = DialogResult.OK;
                foreach (TOBelegMandant mdt in mandanten)
                {
                    // Numbers are compared as strings with the dialog's text, so bnr 1234 matches
                    // "1234" but not "01234"; the first match wins.
                    if (mdt.bnr.ToString().Equals(dlg.strBerater) && mdt.mnr.ToString().Equals(dlg.strMandant))
                        return mdt;
                }
            }
            return null;
        }

        string IAuswahlDialogs.ShowBelegtypAuswahl(Form parent, string selectedBerater, string selectedMandant, string selectedBelegtyp, bool bIsERechnung)
        {
            using (frmBelegtypen dlg = new frmBelegtypen())
            {
                dlg.Init(selectedBerater, selectedMandant, selectedBelegtyp, bIsERechnung);
                dlg.ShowDialog(parent);
                // Unlike ShowMdtAuswahl, the type is returned even after a cancel, so callers must
                // check getDialogResult.
                result = dlg.ok ? DialogResult.OK : DialogResult.Cancel;
                return dlg.getBelegtyp();
            }
        }

        DialogResult IAuswahlDialogs.getDialogResult()
        {
            return result;
        }
    }
}

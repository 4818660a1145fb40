/*
 * Implements the product's message box service for Windows Forms. Calls come only through the
 * IMyMessageBox interface, since all members are implemented explicitly. Overloads without an id
 * call MessageBox.Show with the product header or a given header. Overloads with an id, an owner,
 * a timeout and a save-answer flag load an extension library from the program folder and hand off
 * to the IMessageBoxEx service it provides.
 */
using System;
using System.Windows.Forms;
using TORDEREL.IXVORO.ServiceLib;
using TORDEREL.IXVORO.Contracts;
using System.IO.Compression;
using System.Security.Cryptography;

namespace TORDEREL.IXVORO
{
    [Service(LazyCreation = true, Promote = true)]
    internal class MyMessageBox : IMyMessageBox
    {
        /// <summary>
        /// Used as the caption whenever an overload takes no header. These are mutable public
        /// statics, so assigning them changes the caption of every later box.
        /// </summary>
        public static string _HEADER_ = @"Belegtransfer V.3.2";
        public static string _SCAN_HEADER_ = @"TORDEREL Scan-Modul V.3.2";


		private MyMessageBox()
        {
      
        }

		/// <summary>
		/// The provider argument is accepted but not stored.
		/// </summary>
		internal MyMessageBox(IServiceProvider provider)
        { 
        }

        /// <summary>
        /// Shows a standard box with no owner window, blocks until it is closed and returns the
        /// button the user pressed.
        /// </summary>
        private DialogResult ShowMessageBox(string text, string header, MessageBoxButtons button, MessageBoxIcon icon)
        {
            DialogResult result;
            result = MessageBox.Show(text, header, button, icon);
            return result;
        }

        /// <summary>
        /// Runs on every call: it loads the DLL from getProgDir, then asks the provider for
        /// IMessageBoxEx. If that service is not found, msg is null and the call throws
        /// NullReferenceException. The id, timeout and save-answer values are only passed through
        /// here.
        /// </summary>
        private DialogResult ShowMessageBox(uint id, IWin32Window owner, string text, string header, MessageBoxButtons button, MessageBoxIcon icon, bool bTimeout, bool bSaveAnswer)
        {

            // Lade die .dll für die erweiterte MessageBox
            MyServiceProvider.getInstance().LoadDll(ComponentSingleton.getInstance().getProgDir(),
                @"TORDEREL.IXVORO.MessageBoxExLib.dll");


            IMessageBoxEx msg =
             (IMessageBoxEx)MyServiceProvider.getInstance().GetService(typeof(IMessageBoxEx));

            return msg.ShowMessageBox(id, owner, text, header, button, icon, bTimeout, bSaveAnswer);

        }

        #region IMyMessageBox Member

        DialogResult IMyMessageBox.ShowErrorBox(String text)
        {
            // In Windows Forms, MessageBoxIcon.Error and Stop have the same value, so both
            // ShowErrorBox overloads show the same icon.
            return ShowMessageBox(text, _HEADER_ , MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        DialogResult IMyMessageBox.ShowErrorBox(String text, String header)
        {
            return ShowMessageBox(text, header, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        DialogResult IMyMessageBox.ShowWarningBox(String text, String header)
        {
            // Exclamation is the warning icon, so warning boxes look different from information
            // boxes.
            return ShowMessageBox(text, header, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);        
        }

        DialogResult IMyMessageBox.ShowWarningBox(String text)
        {
            return ShowMessageBox(text, _HEADER_ , MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        DialogResult IMyMessageBox.ShowYesNoAbfrageBox(String text)
        {
            return ShowMessageBox(text, _HEADER_ , MessageBoxButtons.YesNo, MessageBoxIcon.Question);

        }

        DialogResult IMyMessageBox.ShowYesNoCancelAbfrageBox(String text)
        {
            return ShowMessageBox(text, _HEADER_ , MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        DialogResult IMyMessageBox.ShowYesNoAbfrageBox(uint id, IWin32Window owner, String text, bool bTimeout, bool bSaveAnswer)
        {
            // Every id-based overload uses _HEADER_; callers cannot choose another caption for
            // these.
            return ShowMessageBox(id, owner, text, _HEADER_ , MessageBoxButtons.YesNo, MessageBoxIcon.Question, bTimeout, bSaveAnswer);
        }

        DialogResult IMyMessageBox.ShowErrorBox(uint id, IWin32Window owner, String text, bool bTimeout, bool bSaveAnswer)
        {
            return ShowMessageBox(id, owner, text, _HEADER_ , MessageBoxButtons.OK, MessageBoxIcon.Stop, bTimeout, bSaveAnswer);
        }

        DialogResult IMyMessageBox.ShowWarningBox(uint id, IWin32Window owner, String text, bool bTimeout, bool bSaveAnswer)
        {
            return ShowMessageBox(id, owner, text, _HEADER_, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, bTimeout, bSaveAnswer);
        }
        #endregion
    }
    
}

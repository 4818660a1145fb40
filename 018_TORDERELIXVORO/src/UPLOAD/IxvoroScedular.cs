/*
 * "Termine verwalten": the schedule dialog for the tasks Constanten.TASK_NAME_SENDEN and
 * TASK_NAME_BELEGTYP. Only the window so far; creating and deleting the tasks is still to come.
 */
using System;
using System.Windows.Forms;

using TORDEREL.IXVORO.Contracts;

namespace TORDEREL.IXVORO.UPLOAD
{
	public class IxvoroScedular : System.Windows.Forms.Form
	{
		public IxvoroScedular()
		{
			this.ClientSize = new System.Drawing.Size(400, 200);
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = Constanten.LINK_TEXT_TERMINPLANER;
		}

		public void InitDialog()
		{
		}
	}
}

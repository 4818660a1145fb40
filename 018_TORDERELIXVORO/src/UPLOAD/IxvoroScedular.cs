/*
 * "Termine verwalten": the schedule dialog for the tasks Constanten.TASK_NAME_SENDEN (runs
 * TORDEREL.IXVORO.Task.exe /t, sends the ticked folders) and TASK_NAME_BELEGTYP (Task.exe /s,
 * fetches the document types). For each task: Neu creates it through IScedularTask and opens its
 * schedule, Ändern opens the schedule, Löschen removes it; the list shows its schedule.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.TaskScheduler;

namespace TORDEREL.IXVORO.UPLOAD
{
	/// <summary>
	/// Modal dialog. InitDialog must run before it is shown, because the two task fields stay null
	/// until then and every list refresh and button handler uses them.
	/// </summary>
	public class IxvoroScedular : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox grpSenden;
		private System.Windows.Forms.ListBox lstSenden;
		private System.Windows.Forms.Button btnNeuSenden;
		private System.Windows.Forms.Button btnAendernSenden;
		private System.Windows.Forms.Button btnLoeschenSenden;
		private System.Windows.Forms.GroupBox grpBelegtyp;
		private System.Windows.Forms.ListBox lstBelegtyp;
		private System.Windows.Forms.Button btnNeuBelegtyp;
		private System.Windows.Forms.Button btnAendernBelegtyp;
		private System.Windows.Forms.Button btnLoeschenBelegtyp;
		private System.Windows.Forms.Button btnSchliessen;

		/// <summary>
		/// One wrapper per scheduled task, each bound to its task name in InitDialog; the Senden
		/// buttons act only on the first and the Belegtyp buttons only on the second.
		/// </summary>
		private IScedularTask sendenTask;
		private IScedularTask belegtypTask;

		public IxvoroScedular()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.grpSenden = new System.Windows.Forms.GroupBox();
			this.lstSenden = new System.Windows.Forms.ListBox();
			this.btnNeuSenden = new System.Windows.Forms.Button();
			this.btnAendernSenden = new System.Windows.Forms.Button();
			this.btnLoeschenSenden = new System.Windows.Forms.Button();
			this.grpBelegtyp = new System.Windows.Forms.GroupBox();
			this.lstBelegtyp = new System.Windows.Forms.ListBox();
			this.btnNeuBelegtyp = new System.Windows.Forms.Button();
			this.btnAendernBelegtyp = new System.Windows.Forms.Button();
			this.btnLoeschenBelegtyp = new System.Windows.Forms.Button();
			this.btnSchliessen = new System.Windows.Forms.Button();
			this.grpSenden.SuspendLayout();
			this.grpBelegtyp.SuspendLayout();
			this.SuspendLayout();
			InitGroup(this.grpSenden, this.lstSenden, this.btnNeuSenden, this.btnAendernSenden, this.btnLoeschenSenden, 8, "Belege senden");
			InitGroup(this.grpBelegtyp, this.lstBelegtyp, this.btnNeuBelegtyp, this.btnAendernBelegtyp, this.btnLoeschenBelegtyp, 136, "Belegtypen aktualisieren");
			this.btnNeuSenden.Click += new System.EventHandler(this.btnNeuSenden_Click);
			this.btnAendernSenden.Click += new System.EventHandler(this.btnAendernSenden_Click);
			this.btnLoeschenSenden.Click += new System.EventHandler(this.btnLoeschenSenden_Click);
			this.btnNeuBelegtyp.Click += new System.EventHandler(this.btnNeuBelegtyp_Click);
			this.btnAendernBelegtyp.Click += new System.EventHandler(this.btnAendernBelegtyp_Click);
			this.btnLoeschenBelegtyp.Click += new System.EventHandler(this.btnLoeschenBelegtyp_Click);
			this.btnSchliessen.DialogResult = DialogResult.Cancel;
			this.btnSchliessen.Location = new System.Drawing.Point(392, 264);
			this.btnSchliessen.Name = "btnSchliessen";
			this.btnSchliessen.Size = new System.Drawing.Size(96, 24);
			this.btnSchliessen.TabIndex = 2;
			this.btnSchliessen.Text = "&Schließen";
			this.btnSchliessen.Click += new System.EventHandler(this.btnSchliessen_Click);
			this.CancelButton = this.btnSchliessen;
			this.ClientSize = new System.Drawing.Size(496, 296);
			this.Controls.Add(this.grpSenden);
			this.Controls.Add(this.grpBelegtyp);
			this.Controls.Add(this.btnSchliessen);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "IxvoroScedular";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = Constanten.LINK_TEXT_TERMINPLANER;
			this.grpSenden.ResumeLayout(false);
			this.grpBelegtyp.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Lays out one group box with its list and its three buttons stacked 32 pixels apart,
		/// placed at vertical position top. Groups are 120 pixels high, so the second group at 136
		/// leaves an 8-pixel gap below the first.
		/// </summary>
		private void InitGroup(GroupBox grp, ListBox lst, Button neu, Button aendern, Button loeschen, int top, string text)
		{
			grp.Location = new System.Drawing.Point(8, top);
			grp.Size = new System.Drawing.Size(480, 120);
			grp.Text = text;
			// The tab order comes from the position: top 8 makes this the first group (index 0),
			// and any other value makes it the second (index 1).
			grp.TabIndex = top == 8 ? 0 : 1;
			lst.Location = new System.Drawing.Point(8, 20);
			lst.Size = new System.Drawing.Size(352, 88);
			lst.TabIndex = 3;
			neu.Location = new System.Drawing.Point(376, 20);
			neu.Text = "&Neu";
			aendern.Location = new System.Drawing.Point(376, 52);
			aendern.Text = "Ä&ndern";
			loeschen.Location = new System.Drawing.Point(376, 84);
			loeschen.Text = "&Löschen";
			neu.Size = aendern.Size = loeschen.Size = new System.Drawing.Size(96, 24);
			neu.TabIndex = 0;
			aendern.TabIndex = 1;
			loeschen.TabIndex = 2;
			grp.Controls.Add(lst);
			grp.Controls.Add(neu);
			grp.Controls.Add(aendern);
			grp.Controls.Add(loeschen);
		}

		/// <summary>
		/// Each wrapper is initialised before ShowTaskInfo reads from it. Both lists are filled
		/// once here and refreshed after every button action.
		/// </summary>
		public void InitDialog()
		{
			sendenTask = new IxvoroScedularTask();
			sendenTask.Init(Constanten.TASK_NAME_SENDEN);
			belegtypTask = new IxvoroScedularTask();
			belegtypTask.Init(Constanten.TASK_NAME_BELEGTYP);
			ShowTaskInfo();
		}

		private void ShowTaskInfo()
		{
			ShowTaskInfo(lstSenden, sendenTask);
			ShowTaskInfo(lstBelegtyp, belegtypTask);
		}

		/// <summary>
		/// Rebuilds the list from GetTaskInfo on every call. An empty result gets one placeholder
		/// line, so the box never looks blank.
		/// </summary>
		private void ShowTaskInfo(ListBox lst, IScedularTask task)
		{
			ArrayList info = task.GetTaskInfo();
			lst.Items.Clear();
			if (info.Count == 0)
			{
				lst.Items.Add("Kein Termin eingerichtet");
			}
			else
			{
				lst.Items.AddRange(info.ToArray());
			}
		}

		/// <summary>
		/// Creates the task for Task.exe in the program folder with the switch, for the logged-on
		/// user (no password: it runs while the user is logged on, as it shows windows), then opens
		/// its schedule.
		/// </summary>
		private void TaskNeu(IScedularTask task, string param, string name)
		{
			try
			{
				task.TaskNeu(this, Path.Combine(Application.StartupPath, Constanten.LINK_ICON_TASK), param, name, Environment.UserName, null);
				// The schedule editor opens right after creation so the user can set the first
				// trigger. If TaskNeu throws, this step is skipped and the error box is shown
				// instead.
				task.TaskEinstellungAendern(this);
			}
			catch (Exception ex)
			{
				MessageSingleton.getInstance().ShowErrorBox("Der Termin \"" + name + "\" konnte nicht angelegt werden! " + ex.Message);
			}
			// Runs after a failure as well, so the list shows whatever state the scheduler now
			// reports.
			ShowTaskInfo();
		}

		/// <summary>
		/// There is no try/catch here or in TaskLoeschen. An exception goes to the caller, and the
		/// list is then not refreshed.
		/// </summary>
		private void TaskAendern(IScedularTask task)
		{
			task.TaskEinstellungAendern(this);
			ShowTaskInfo();
		}

		private void TaskLoeschen(IScedularTask task)
		{
			task.TaskLoeschen();
			ShowTaskInfo();
		}

		private void btnNeuSenden_Click(object sender, EventArgs e)
		{
			TaskNeu(sendenTask, "/t", Constanten.TASK_NAME_SENDEN);
		}

		private void btnAendernSenden_Click(object sender, EventArgs e)
		{
			TaskAendern(sendenTask);
		}

		private void btnLoeschenSenden_Click(object sender, EventArgs e)
		{
			TaskLoeschen(sendenTask);
		}

		private void btnNeuBelegtyp_Click(object sender, EventArgs e)
		{
			TaskNeu(belegtypTask, "/s", Constanten.TASK_NAME_BELEGTYP);
		}

		private void btnAendernBelegtyp_Click(object sender, EventArgs e)
		{
			TaskAendern(belegtypTask);
		}

		private void btnLoeschenBelegtyp_Click(object sender, EventArgs e)
		{
			TaskLoeschen(belegtypTask);
		}

		private void btnSchliessen_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}

/*
 * The main window of the transfer program: the job list (ListData2.xml, one row per adviser,
 * client and folder, columns by Constanten.INDEX_*). Rows are added and edited with
 * BeraterMandantBearbeiten and the list is saved back; the ticked rows are sent with
 * IUpload.StartDirUpload, and the window reports their progress as the IUploadStatus the upload
 * asks for. Extras opens the settings (IProgrammStart.ShowEinstellungen), the schedule dialog and
 * the system information (ISystemInfo); the protocol of a row is shown with LogBuch. Without a
 * window it watches folders (/w: the ticked rows, /watchDir: one folder) with a Monitor each and
 * sends every new file with IUpload.StartUploadWatcher.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;

namespace TORDEREL.IXVORO.UPLOAD
{
	/// <summary>
	/// Called by a Monitor for each new file of a watched folder.
	/// </summary>
	public delegate void onDirChange(Monitor sender, string berater, string mandant, string belegtyp,
		string sollHaben, string debKred, string auftragId, string dir, string file,
		int jobxml, int detJobXml, int index, int count, DateTime start);

	public class BeraterMandant : System.Windows.Forms.Form, IUploadStatus
	{
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem mnuDatei;
		private System.Windows.Forms.ToolStripMenuItem mnuBeenden;
		private System.Windows.Forms.ToolStripMenuItem mnuExtras;
		private System.Windows.Forms.ToolStripMenuItem mnuEinstellungen;
		private System.Windows.Forms.ToolStripMenuItem mnuTermine;
		private System.Windows.Forms.ToolStripMenuItem mnuSystemInfo;
		private System.Windows.Forms.ListView lstVerzeichnisse;
		private System.Windows.Forms.Button btnHinzufuegen;
		private System.Windows.Forms.Button btnAendern;
		private System.Windows.Forms.Button btnSenden;
		private System.Windows.Forms.Button btnProtokoll;
		private System.Windows.Forms.Button btnBeenden;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel lblStatus;

		public event EventHandler<Constanten.BigFilesEventArgs> ShowBigFilesEvent;

		private IMyComponent myComponent;
		private ILogging log;
		/// <summary>
		/// Move target of the settings, handed to the edit dialog's folder checks.
		/// </summary>
		private string movePfad = "";
		/// <summary>
		/// Set while the list is filled, so the ItemChecked events of the fill do not save.
		/// </summary>
		private bool isFilling = false;
		/// <summary>
		/// Seconds a watcher waits after a new file before it sends it (settings).
		/// </summary>
		private int waitBelegZugang = new EinstellungObject().iWaittimeBelegZugang;

		public BeraterMandant()
		{
			InitializeComponent();
			myComponent = (IMyComponent)MyServiceProvider.getInstance().GetService(typeof(IMyComponent));
			log = (ILogging)MyServiceProvider.getInstance().GetService(typeof(ILogging));
			// before IUpload is first requested: the upload takes its IUploadStatus on creation
			MyServiceProvider.getInstance().AddService(typeof(IUploadStatus), this);
		}

		private void InitializeComponent()
		{
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.mnuDatei = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuBeenden = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExtras = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuEinstellungen = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTermine = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSystemInfo = new System.Windows.Forms.ToolStripMenuItem();
			this.lstVerzeichnisse = new System.Windows.Forms.ListView();
			this.btnHinzufuegen = new System.Windows.Forms.Button();
			this.btnAendern = new System.Windows.Forms.Button();
			this.btnSenden = new System.Windows.Forms.Button();
			this.btnProtokoll = new System.Windows.Forms.Button();
			this.btnBeenden = new System.Windows.Forms.Button();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.mnuDatei.Text = "&Datei";
			this.mnuDatei.DropDownItems.Add(this.mnuBeenden);
			this.mnuBeenden.Text = "&Beenden";
			this.mnuBeenden.Click += new System.EventHandler(this.btnBeenden_Click);
			this.mnuExtras.Text = "E&xtras";
			this.mnuExtras.DropDownItems.AddRange(new ToolStripItem[] { this.mnuEinstellungen, this.mnuTermine, this.mnuSystemInfo });
			this.mnuEinstellungen.Text = "&Einstellungen...";
			this.mnuEinstellungen.Click += new System.EventHandler(this.mnuEinstellungen_Click);
			this.mnuTermine.Text = "&Termine verwalten...";
			this.mnuTermine.Click += new System.EventHandler(this.mnuTermine_Click);
			this.mnuSystemInfo.Text = "&Systeminformationen...";
			this.mnuSystemInfo.Click += new System.EventHandler(this.mnuSystemInfo_Click);
			this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.mnuDatei, this.mnuExtras });
			// 
			// lstVerzeichnisse: column 0 holds the tick (ListViewRow.select), the others follow
			// Constanten.INDEX_BERATER .. INDEX_STATUS
			// 
			this.lstVerzeichnisse.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.lstVerzeichnisse.CheckBoxes = true;
			this.lstVerzeichnisse.FullRowSelect = true;
			this.lstVerzeichnisse.GridLines = true;
			this.lstVerzeichnisse.HideSelection = false;
			this.lstVerzeichnisse.MultiSelect = false;
			this.lstVerzeichnisse.View = View.Details;
			this.lstVerzeichnisse.Location = new System.Drawing.Point(8, 32);
			this.lstVerzeichnisse.Size = new System.Drawing.Size(776, 320);
			this.lstVerzeichnisse.Name = "lstVerzeichnisse";
			this.lstVerzeichnisse.Columns.Add("", 24);
			this.lstVerzeichnisse.Columns.Add("Berater", 70);
			this.lstVerzeichnisse.Columns.Add("Mandant", 70);
			this.lstVerzeichnisse.Columns.Add("Verarbeitung", 110);
			this.lstVerzeichnisse.Columns.Add("Verzeichnis", 220);
			this.lstVerzeichnisse.Columns.Add("Belegtyp", 110);
			this.lstVerzeichnisse.Columns.Add("Auftrag", 0);
			this.lstVerzeichnisse.Columns.Add("Jobart", 0);
			this.lstVerzeichnisse.Columns.Add("Status", 150);
			this.lstVerzeichnisse.DoubleClick += new System.EventHandler(this.btnAendern_Click);
			this.lstVerzeichnisse.ItemChecked += new ItemCheckedEventHandler(this.lstVerzeichnisse_ItemChecked);
			// 
			// buttons
			// 
			Button[] buttons = { this.btnHinzufuegen, this.btnAendern, this.btnSenden, this.btnProtokoll, this.btnBeenden };
			string[] texts = { "&Hinzufügen...", "Ä&ndern...", "&Senden", "&Protokoll...", "&Beenden" };
			for (int i = 0; i < buttons.Length; i++)
			{
				buttons[i].Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
				buttons[i].Location = new System.Drawing.Point(8 + i * 112, 360);
				buttons[i].Size = new System.Drawing.Size(104, 26);
				buttons[i].Text = texts[i];
			}
			this.btnBeenden.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnBeenden.Location = new System.Drawing.Point(680, 360);
			this.btnHinzufuegen.Click += new System.EventHandler(this.btnHinzufuegen_Click);
			this.btnAendern.Click += new System.EventHandler(this.btnAendern_Click);
			this.btnSenden.Click += new System.EventHandler(this.btnSenden_Click);
			this.btnProtokoll.Click += new System.EventHandler(this.btnProtokoll_Click);
			this.btnBeenden.Click += new System.EventHandler(this.btnBeenden_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.Add(this.lblStatus);
			// 
			// BeraterMandant
			// 
			this.ClientSize = new System.Drawing.Size(792, 418);
			this.Controls.Add(this.lstVerzeichnisse);
			this.Controls.AddRange(buttons);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "BeraterMandant";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = Constanten.LINK_TEXT;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Reads the settings and fills the list from ListData2.xml.
		/// </summary>
		public void InitDialog()
		{
			ReadEinstellungen();
			isFilling = true;
			lstVerzeichnisse.Items.Clear();
			ArrayList rows = myComponent.ReadFileListe();
			if (rows != null)
			{
				foreach (ListViewRow row in rows)
				{
					ListViewItem item = new ListViewItem(new string[] { "", row.berater, row.mandant,
						Constanten.strOFLJobXmlDet(row.jobDetailXml), row.verzeichnis, row.kategorie, row.auftrag,
						Constanten.strOFLJobXml(row.jobxml), row.status == null ? "" : row.status });
					item.Checked = row.select;
					lstVerzeichnisse.Items.Add(item);
				}
			}
			isFilling = false;
		}

		private void ReadEinstellungen()
		{
			string file = myComponent.getDataDir() + Constanten.EINSTELLUNGSDATA;
			if (File.Exists(file))
			{
				EinstellungObject eo = (EinstellungObject)ObjectXMLSerializer.Load(new EinstellungObject(), file);
				movePfad = eo.moveQuellPfad;
				waitBelegZugang = eo.iWaittimeBelegZugang;
				// the upload reads the handling of sent files only once, when it is created
				IUpload upload = (IUpload)MyServiceProvider.getInstance().GetService(typeof(IUpload));
				upload.toDoWithQuellDateien(eo.iTodoWithQuellPfad, eo.moveQuellPfad, false);
			}
		}

		private ListViewRow getRow(ListViewItem item)
		{
			ListViewRow row = new ListViewRow();
			row.select = item.Checked;
			row.berater = item.SubItems[Constanten.INDEX_BERATER].Text;
			row.mandant = item.SubItems[Constanten.INDEX_MANDANT].Text;
			row.jobDetailXml = Constanten.bOFLJobXmlDet(item.SubItems[Constanten.INDEX_JOB_VER_DET].Text);
			row.verzeichnis = item.SubItems[Constanten.INDEX_VERZEICHNIS].Text;
			row.kategorie = item.SubItems[Constanten.INDEX_KATEGORIE].Text;
			row.auftrag = item.SubItems[Constanten.INDEX_AUFTRAG].Text;
			row.jobxml = Constanten.bJobXml(item.SubItems[Constanten.INDEX_JOB_VERARBEITUNG].Text);
			row.status = item.SubItems[Constanten.INDEX_STATUS].Text.Trim();
			return row;
		}

		/// <summary>
		/// Writes the list back to ListData2.xml.
		/// </summary>
		private void SaveListe()
		{
			try
			{
				ListViewObject listObject = new ListViewObject();
				listObject.DateTimeValue = DateTime.Now;
				foreach (ListViewItem item in lstVerzeichnisse.Items)
					listObject.AuftragsListe.Add(getRow(item));
				ObjectXMLSerializer.Save(listObject, myComponent.getDataDir() + Constanten.LISTEDATA);
			}
			catch (Exception e)
			{
				log.Log(LevTypes.Error, "SaveListe(): ", e);
				MessageSingleton.getInstance().ShowErrorBox("Die Verzeichnisliste konnte nicht gespeichert werden! " + e.Message);
			}
		}

		#region Button-Events

		private void btnHinzufuegen_Click(object sender, EventArgs e)
		{
			BeraterMandantBearbeiten dlg = new BeraterMandantBearbeiten();
			dlg.Init(lstVerzeichnisse, null, movePfad, true);
			dlg.ShowDialog(this);
			if (dlg.isChanged)
				SaveListe();
			dlg.Dispose();
		}

		private void btnAendern_Click(object sender, EventArgs e)
		{
			if (lstVerzeichnisse.SelectedItems.Count == 0)
			{
				MessageSingleton.getInstance().ShowWarningBox("Bitte wählen Sie zuerst ein Verzeichnis aus!");
				return;
			}
			BeraterMandantBearbeiten dlg = new BeraterMandantBearbeiten();
			dlg.Init(lstVerzeichnisse, lstVerzeichnisse.SelectedItems[0], movePfad, true);
			dlg.ShowDialog(this);
			if (dlg.isChanged)
				SaveListe();
			dlg.Dispose();
		}

		private void lstVerzeichnisse_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			if (!isFilling)
				SaveListe();
		}

		/// <summary>
		/// Sends the folders of the ticked rows, as the scheduled task does with the same list.
		/// </summary>
		private void btnSenden_Click(object sender, EventArgs e)
		{
			try
			{
				IUpload upload = (IUpload)MyServiceProvider.getInstance().GetService(typeof(IUpload));
				IMyFileUtils fileUtils = (IMyFileUtils)MyServiceProvider.getInstance().GetService(typeof(IMyFileUtils));
				bool gesendet = false;
				foreach (ListViewItem item in lstVerzeichnisse.Items)
				{
					if (!item.Checked)
						continue;
					gesendet = true;
					ListViewRow row = getRow(item);
					int fileCount = fileUtils.countIxvoroFile(row.verzeichnis, row.jobxml);
					if (fileCount <= 0)
					{
						MessageSingleton.getInstance().ShowWarningBox("Das Verzeichnisse: " + row.verzeichnis + " enthält entweder keine Dateien oder Dateien in einem nicht unterstützten Format!");
						continue;
					}
					string sollHaben, debKred;
					getBelegtypKonten(row, out sollHaben, out debKred);
					upload.StartDirUpload("BELEGTRANSFER", row.verzeichnis, "/t", row.berater, row.mandant, row.auftrag, row.kategorie,
						sollHaben, debKred, row.jobxml, row.jobDetailXml, 0, fileCount, checkBigFiles(row));
				}
				if (!gesendet)
					MessageSingleton.getInstance().ShowWarningBox("Bitte markieren Sie zuerst die Verzeichnisse, die gesendet werden sollen!");
			}
			catch (Exception ex)
			{
				log.Log(LevTypes.Error, "btnSenden_Click(): ", ex);
				MessageSingleton.getInstance().ShowErrorBox("Fehler beim Senden der Daten! " + ex.Message);
			}
		}

		/// <summary>
		/// The e-invoice accounts of the row's document type, from the saved document types.
		/// </summary>
		private void getBelegtypKonten(ListViewRow row, out string sollHaben, out string debKred)
		{
			sollHaben = "";
			debKred = "";
			if (row.jobxml == Constanten.JOBXML_ERECHNUNG)
			{
				TOBelegtyp[] belegtypen = myComponent.ReadSavedBelegtypen(row.berater, row.mandant);
				if (belegtypen != null)
					foreach (TOBelegtyp t in belegtypen)
						if (t.belegtypBezeichnung == row.kategorie)
						{
							sollHaben = t.sollHaben;
							debKred = t.ocrDebKred;
						}
			}
		}

		/// <summary>
		/// Asks through ShowBigFilesEvent when a file of the folder is over the size limit; true
		/// when the user chose not to send such files.
		/// </summary>
		private bool checkBigFiles(ListViewRow row)
		{
			long size = Convert.ToInt64(FileUtilities.readUeberwachungsGroesse() + "000");
			foreach (FileInfo fi in new DirectoryInfo(row.verzeichnis).GetFiles())
			{
				string ext = fi.Extension.ToLower();
				if (fi.Length > size && !(ext.Equals(".zip") || ext.Equals(".set") || ext.Equals(".ses")))
				{
					Constanten.BigFilesEventArgs args = new Constanten.BigFilesEventArgs();
					args.Berater = row.berater;
					args.Mandant = row.mandant;
					args.AuftragsID = row.auftrag;
					args.FileName = fi.FullName;
					args.FileSize = fi.Length.ToString();
					if (ShowBigFilesEvent != null)
						ShowBigFilesEvent(this, args);
					return args.UserInteraction;
				}
			}
			return false;
		}

		private void btnProtokoll_Click(object sender, EventArgs e)
		{
			if (lstVerzeichnisse.SelectedItems.Count == 0)
			{
				MessageSingleton.getInstance().ShowWarningBox("Bitte wählen Sie zuerst ein Verzeichnis aus!");
				return;
			}
			ListViewRow row = getRow(lstVerzeichnisse.SelectedItems[0]);
			LogBuch logbuch = new LogBuch();
			if (logbuch.isVorhanden(row.berater, row.mandant, row.auftrag))
				logbuch.ShowLogbuch(this, row.berater, row.mandant, row.auftrag, row.verzeichnis);
			else
				MessageSingleton.getInstance().ShowWarningBox("Für den Berater: " + row.berater + ", Mandant: " + row.mandant
					+ " sind noch keine Protokollinformationen vorhanden!");
			logbuch.Dispose();
		}

		private void btnBeenden_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void mnuEinstellungen_Click(object sender, EventArgs e)
		{
			IProgrammStart programmStart = (IProgrammStart)MyServiceProvider.getInstance().GetService(typeof(IProgrammStart));
			programmStart.ShowEinstellungen(this, true);
			ReadEinstellungen();
		}

		private void mnuTermine_Click(object sender, EventArgs e)
		{
			IxvoroScedular dlg = new IxvoroScedular();
			dlg.InitDialog();
			dlg.ShowDialog(this);
			dlg.Dispose();
		}

		private void mnuSystemInfo_Click(object sender, EventArgs e)
		{
			try
			{
				MyServiceProvider.getInstance().LoadDll(myComponent.getProgDir(), Constanten.DLLNAME_SYSTEMINFO);
				ISystemInfo systemInfo = (ISystemInfo)MyServiceProvider.getInstance().GetService(typeof(ISystemInfo));
				systemInfo.Show();
			}
			catch (Exception ex)
			{
				MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
		}

		#endregion

		#region Ueberwachung

		/// <summary>
		/// The folders this process watches, by folder, with their rows: stopDirWatching of any
		/// instance finds them.
		/// </summary>
		private static Hashtable monitore = new Hashtable();
		private static Hashtable auftraege = new Hashtable();
		private NotifyIcon notifyIcon;

		/// <summary>
		/// Watch mode (/w): watches the folders of the ticked rows of the job list, as the
		/// scheduled task sends them, until the tray icon's Beenden.
		/// </summary>
		public void InitUeberwachung()
		{
			ReadEinstellungen();
			ArrayList rows = myComponent.ReadFileListe();
			if (rows != null)
				foreach (ListViewRow row in rows)
					if (row.select)
						startMonitor(row);
			showNotifyIcon();
		}

		/// <summary>
		/// /watchDir folder adviser client document-type: watches one folder under a new job id.
		/// </summary>
		public void startDirWatching(string verzeichnis, string berater, string mandant, string belegtyp)
		{
			ReadEinstellungen();
			ListViewRow row = new ListViewRow();
			row.verzeichnis = verzeichnis;
			row.berater = berater;
			row.mandant = mandant;
			row.kategorie = belegtyp;
			row.auftrag = DateTime.Now.Ticks.ToString();
			startMonitor(row);
			showNotifyIcon();
		}

		/// <summary>
		/// Stops the watcher of the folder, if this process runs one.
		/// </summary>
		public void stopDirWatching(string verzeichnis)
		{
			Monitor monitor = (Monitor)monitore[verzeichnis];
			ListViewRow row = (ListViewRow)auftraege[verzeichnis];
			if (monitor == null)
			{
				log.Log(LevTypes.Information, "stopDirWatching(): " + verzeichnis + " wird in diesem Prozess nicht überwacht");
				return;
			}
			monitore.Remove(verzeichnis);
			auftraege.Remove(verzeichnis);
			monitor.SignalStop();
			ProtokollSingleton.getInstance().putEntry(row.berater, row.mandant, row.auftrag, Constanten.LEERZEILEN_UEBERWACHUNG_END);
		}

		private void startMonitor(ListViewRow row)
		{
			// the watcher thread would end the process on a missing folder
			if (!Directory.Exists(row.verzeichnis))
			{
				log.Log(LevTypes.Error, "startMonitor(): Verzeichnis nicht vorhanden: " + row.verzeichnis);
				return;
			}
			string sollHaben, debKred;
			getBelegtypKonten(row, out sollHaben, out debKred);
			monitore[row.verzeichnis] = new Monitor(new onDirChange(onDirChanged), row.berater, row.mandant, row.kategorie,
				sollHaben, debKred, row.auftrag, row.verzeichnis, row.jobxml, row.jobDetailXml, waitBelegZugang * 1000);
			auftraege[row.verzeichnis] = row;
			ProtokollSingleton.getInstance().putEntry(row.berater, row.mandant, row.auftrag, Constanten.LEERZEILEN_UEBERWACHUNG_START);
		}

		/// <summary>
		/// The watch mode's tray icon; Beenden stops the watchers and ends the message loop.
		/// </summary>
		private void showNotifyIcon()
		{
			notifyIcon = new NotifyIcon();
			notifyIcon.Icon = this.Icon;
			notifyIcon.Text = Constanten.LINK_TEXT_UEBERWACHUNG;
			notifyIcon.ContextMenuStrip = new ContextMenuStrip();
			notifyIcon.ContextMenuStrip.Items.Add("&Beenden", null, new EventHandler(this.mnuUeberwachungBeenden_Click));
			notifyIcon.Visible = true;
		}

		private void mnuUeberwachungBeenden_Click(object sender, EventArgs e)
		{
			foreach (string verzeichnis in new ArrayList(monitore.Keys))
				stopDirWatching(verzeichnis);
			notifyIcon.Visible = false;
			Application.Exit();
		}

		/// <summary>
		/// Hands a file a Monitor found to the upload.
		/// </summary>
		private void onDirChanged(Monitor sender, string berater, string mandant, string belegtyp,
			string sollHaben, string debKred, string auftragId, string dir, string file,
			int jobxml, int detJobXml, int index, int count, DateTime start)
		{
			IUpload upload = (IUpload)MyServiceProvider.getInstance().GetService(typeof(IUpload));
			upload.StartUploadWatcher("UEBERWACHUNG", dir, file, berater, mandant, auftragId, belegtyp,
				sollHaben, debKred, jobxml, detJobXml, index, count, start, true);
		}

		#endregion

		#region IUploadStatus Members

		/// <summary>
		/// The upload calls from its worker threads: the list is changed on the window's thread.
		/// </summary>
		private void setStatus(string auftragsID, string text, bool speichern)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(delegate { setStatus(auftragsID, text, speichern); }));
				return;
			}
			foreach (ListViewItem item in lstVerzeichnisse.Items)
			{
				if (item.SubItems[Constanten.INDEX_AUFTRAG].Text.Equals(auftragsID))
					item.SubItems[Constanten.INDEX_STATUS].Text = text;
			}
			if (speichern)
				SaveListe();
		}

		void IUploadStatus.UpdateNotify(string text, bool flag)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(delegate { ((IUploadStatus)this).UpdateNotify(text, flag); }));
				return;
			}
			lblStatus.Text = flag ? "Übertragung: " + text : "";
		}

		void IUploadStatus.UploadUpdating(string auftragsID, string text)
		{
			setStatus(auftragsID, text, false);
		}

		void IUploadStatus.UploadCompleted(string auftragsID, int status, int ret)
		{
			string text;
			if (status == Constanten.STATUS_OK)
				text = "OK";
			else if (status == Constanten.STATUS_HINWEIS)
				text = "Hinweis";
			else if (status == Constanten.STATUS_ABBRUCH)
				text = "Abbruch";
			else
				text = "Fehler";
			setStatus(auftragsID, text + " (" + ret + " Belege) " + DateTime.Now.ToString("dd.MM.yy HH:mm"), true);
		}

		void IUploadStatus.UploadStarting(string auftragsID)
		{
			setStatus(auftragsID, "Übertragung läuft", false);
		}

		#endregion
	}
}

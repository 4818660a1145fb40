/*
 * Lets the user switch to another already scanned document stack by listing every
 * advisor/client/document-type folder under the scan data directory, except the one currently in
 * use. InitDialog stores the current filter, walks the folder tree, fills the list from the
 * walker's events, preselects the first row and then shows the form modally. On confirmation the
 * chosen row's columns are copied into the selected fields and ok is set. The caller reads the
 * result through the getters after InitDialog returns.
 */
using TORDEREL.IXVORO;
using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;

namespace TORDEREL.DMS.Scanning
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Zusammenfassung für frmBestandsAuswahl.
	/// </summary>
	public class frmBestandsAuswahl : System.Windows.Forms.Form
	{
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Its columns run in this order: hidden AuftragsID, Berater, Mandant, Mandantenname,
        /// Belegtyp. The event handler and btnUebernehmen_Click both depend on that order.
        /// </summary>
        internal LvSort lstBestand;

        private System.Windows.Forms.ColumnHeader colAuftragsID;
        private System.Windows.Forms.ColumnHeader colBerater;
        private System.Windows.Forms.ColumnHeader colMandant;
        private System.Windows.Forms.ColumnHeader colBelegtyp;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.Button btnUebernehmen;
        private System.Windows.Forms.ColumnHeader colMandantName;
        /// <summary>
        /// Set to true only in btnUebernehmen_Click. InitDialog returns true even when the user
        /// cancels, so callers must check this flag.
        /// </summary>
        public bool ok = false;
        /// <summary>
        /// Until a row is confirmed, Berater, Mandant and Belegtyp hold the trimmed filter passed
        /// to InitDialog, while AuftragsID and MandantName stay empty.
        /// </summary>
        private string selectedAuftragsID = "";
        private string selectedBelegtyp = "";
        private string selectedBerater = "";
        private string selectedMandant = "";
        private string selectedMandantName = "";
        /// <summary>
        /// Gibt den gewählten Belegtyp zurück.
        /// </summary>
        public string getBelegtyp()
        {
            return selectedBelegtyp;
        }
        /// <summary>
        /// Gibt den gewählten Berater zurück.
        /// </summary>
        public string getBerater()
        {
            return selectedBerater;
        }
        /// <summary>
        /// Gibt den gewählten Mandant zurück.
        /// </summary>
        public string getMandant()
        {
            return selectedMandant;
        }

        public string getMandantName()
        {
            return selectedMandantName;
        }
        /// <summary>
        /// Gibt die gewählte AuftragsID zurück.
        /// </summary>
        public string getselectedAuftragsID()
        {
            return selectedAuftragsID;
        }
        /// <summary>
        /// Resolved while the field initializers run, before the constructor body. It is only used
        /// to find the data directory.
        /// </summary>
        private IMyComponent myComponent = (IMyComponent)MyServiceProvider.getInstance().GetService(typeof(IMyComponent));

		public frmBestandsAuswahl()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmBestandsAuswahl));
            this.lstBestand = new LvSort();
            this.colAuftragsID = new System.Windows.Forms.ColumnHeader();
            this.colBerater = new System.Windows.Forms.ColumnHeader();
            this.colMandant = new System.Windows.Forms.ColumnHeader();
            this.colMandantName = new System.Windows.Forms.ColumnHeader();
            this.colBelegtyp = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.btnUebernehmen = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstBestand
            // 
            this.lstBestand.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right);
            this.lstBestand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstBestand.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colAuftragsID,
            this.colBerater,
            this.colMandant,
            this.colMandantName,
            this.colBelegtyp});
            this.lstBestand.FixedStringForLastItem = null;
            this.lstBestand.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lstBestand.FullRowSelect = true;
            this.lstBestand.GridLines = true;
            this.lstBestand.Location = new System.Drawing.Point(0, 0);
            this.lstBestand.MultiSelect = false;
            this.lstBestand.Name = "lstBestand";
            this.lstBestand.Order = System.Windows.Forms.SortOrder.None;
            this.lstBestand.Size = new System.Drawing.Size(872, 228);
            this.lstBestand.SortColumn = -1;
            this.lstBestand.TabIndex = 14;
            this.lstBestand.View = System.Windows.Forms.View.Details;
            this.lstBestand.Resize += new System.EventHandler(this.lstBestand_Resize);
            this.lstBestand.DoubleClick += new System.EventHandler(this.lstBestand_DoubleClick);
            // 
            // colAuftragsID
            // 
            this.colAuftragsID.Text = "ColumnHeader     ";
            this.colAuftragsID.Width = 0;
            // 
            // colBerater
            // 
            this.colBerater.Text = "Berater";
            this.colBerater.Width = 67;
            // 
            // colMandant
            // 
            this.colMandant.Text = "Mandant";
            this.colMandant.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colMandant.Width = 73;
            // 
            // colMandantName
            // 
            this.colMandantName.Text = "Mandantenname";
            this.colMandantName.Width = 306;
            // 
            // colBelegtyp
            // 
            this.colBelegtyp.Text = "Belegtyp";
            this.colBelegtyp.Width = 425;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right);
            this.panel1.Controls.Add(this.btnAbbrechen);
            this.panel1.Controls.Add(this.btnUebernehmen);
            this.panel1.Location = new System.Drawing.Point(0, 228);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(840, 32);
            this.panel1.TabIndex = 17;
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnAbbrechen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnAbbrechen.Location = new System.Drawing.Point(108, 5);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(88, 23);
            this.btnAbbrechen.TabIndex = 18;
            this.btnAbbrechen.Text = "&Abbrechen";
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // btnUebernehmen
            // 
            this.btnUebernehmen.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnUebernehmen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnUebernehmen.Location = new System.Drawing.Point(8, 5);
            this.btnUebernehmen.Name = "btnUebernehmen";
            this.btnUebernehmen.Size = new System.Drawing.Size(96, 23);
            this.btnUebernehmen.TabIndex = 17;
            this.btnUebernehmen.Text = "&Übernehmen";
            this.btnUebernehmen.Click += new System.EventHandler(this.btnUebernehmen_Click);
            // 
            // frmBestandsAuswahl
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(872, 262);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lstBestand);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBestandsAuswahl";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Belegtyp auswählen";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Also reached from a double click with null arguments. With nothing selected it shows an
        /// error and leaves the dialog open.
        /// </summary>
        private void btnUebernehmen_Click(object sender, System.EventArgs e)
        {
            if (lstBestand.SelectedItems.Count < 1)
            {
                MessageSingleton.getInstance().ShowErrorBox("Sie müssen zuerst einen Auswahl treffen!", "TORDEREL Scan-Modul V.3.2");
                return;
            }
            else
            {
                // The sub-item indexes must match the order in which scanDirectory_DirectoryEvent
                // adds them. Column 0 always holds "1" because every row is created that way.
                selectedAuftragsID = lstBestand.SelectedItems[0].SubItems[0].Text;
                selectedBerater = lstBestand.SelectedItems[0].SubItems[1].Text;
                selectedMandant = lstBestand.SelectedItems[0].SubItems[2].Text;
                selectedMandantName = lstBestand.SelectedItems[0].SubItems[3].Text;
                selectedBelegtyp = lstBestand.SelectedItems[0].SubItems[4].Text;
                ok = true;
                Close();
            }
        }

        private void btnAbbrechen_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Initialisierung des Dialog
        /// </summary>
        public bool InitDialog(Form parent, string header, bool bFilter,
            string selectBelegtyp, string selectBarater, string selectMandant)
        {
            // Returns false without showing the form when the walk finds no other stack or an
            // exception occurs. Otherwise it blocks until the form closes.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			
            // The filter is stored before the walk because the event handler compares each folder
            // against these fields to leave out the current stack.
            selectedBerater = selectBarater.Trim();
            selectedMandant = selectMandant.Trim();
            selectedBelegtyp = selectBelegtyp.Trim();

            try
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> frmBestandsAuswahl::InitDialog");

                // Shows the current filter in the title, for example "Aktueller Filter: 12/345 -
                // 'Rechnungen'".
                this.Text = "Aktueller Filter: " + selectedBerater + "/" + selectedMandant + " - '" + selectedBelegtyp + "'";

                lstBestand.Items.Clear(); 

				// The configured scan folder (IXVORO.INI SCANDIR, else the data folder's scan
				// folder), where the tray's stacks lie.
				string sourceDir = myComponent.getScanBasisDir();

				ScanDirectory dirWalker = new ScanDirectory();
				dirWalker.DirectoryEvent += new ScanDirectory.DirectoryEventHandler(scanDirectory_DirectoryEvent);
                dirWalker.SearchPattern = "*.tif";
                dirWalker.WalkDirectory(sourceDir);

                // An empty list means only the current stack exists, or no folder could be parsed.
                if (lstBestand.Items.Count == 0)
                {
                    MessageSingleton.getInstance().ShowErrorBox("Der Wechsel des Belegtyps ist nur möglich, wenn Sie Belege zu weiteren Belegtypen eingescannt haben!", "TORDEREL Scan-Modul V.3.2");
                    return false;
                }
                // Preselects the first row so that Übernehmen works at once without a click.
                selectRow(0);

                this.ShowDialog(parent);
                return true;
            }
            catch (System.Exception ex)
            {
                ScanLog.WriteLog("Exception: " + ex.Message);
                return false;
            }
            finally
            {
                ScanLog.WriteLog("<-- frmBestandsAuswahl::InitDialog");
                ScanLog.DeleteIndent();
            }
        }

        /// <summary>
        /// Selektion einer Dokumentart in der Liste
        /// </summary>
        /// <param name="index"></param>
        private void selectRow(int index)
        {
            // Gives the list focus first, so the selection is visible. An out-of-range index only
            // focuses the list.
            this.lstBestand.Select();
            if (index >= 0 && index < this.lstBestand.Items.Count)
            {
                this.lstBestand.Items[index].Selected = true;
            }
        }

        private void lstBestand_DoubleClick(object sender, System.EventArgs e)
        {
            btnUebernehmen_Click(null, null);
        }

        private void lstBestand_Resize(object sender, System.EventArgs e)
        {
            // Width -2 sizes the last column to fill the remaining space. It is skipped while the
            // form is minimized or the list is empty.
            if (this.WindowState != System.Windows.Forms.FormWindowState.Minimized && lstBestand.Items.Count > 0)
                lstBestand.Columns[4].Width = -2;
        }

        /// <summary>
        /// Event des Scan-Verzeichnis-Walkers
        /// </summary>
        private void scanDirectory_DirectoryEvent(object sender, DirectoryEventArgs e)
        {
            // Only Enter events produce rows. A folder is listed when its parent is not the scan
            // root, so it is taken as a document-type folder inside a stack folder.
            try
            {
                switch (e.Action)
                {
                    case ScanDirectoryAction.Enter:
                    {
                        // The scan root itself yields no row.
                        if ("scan".Equals(e.Info.Name))
                            break;

                        ListViewItem lvi = null;
                        if (!"scan".Equals(e.Info.Parent.Name))
                        {
                            // The parent name is split on '-'. For example, "12-345-Muster" with
                            // child "Rechnungen" gives the row "1", "12", "345", "Muster",
                            // "Rechnungen". A name without '-' makes info[1] throw, and the catch
                            // below then skips that folder.
                            string[] info = e.Info.Parent.Name.Split('-');
                            lvi = new ListViewItem("1");
                            lvi.SubItems.Add(info[0]);
                            lvi.SubItems.Add(info[1]);
                            if (info.Length > 2)
                                lvi.SubItems.Add(info[2]);
                            else
                                lvi.SubItems.Add("");
                            lvi.SubItems.Add(e.Info.Name);
                            // Drops only the row that matches all three filter values exactly. The
                            // comparison is case-sensitive.
                            if(!(info[0].Equals(selectedBerater) && info[1].Equals(selectedMandant) && e.Info.Name.Equals(selectedBelegtyp)))
                                lstBestand.Items.Add(lvi);
                        }

                        break;
                    }
                    default:
                    {
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Errors are logged per folder, so one bad folder name does not stop the walk.
                ScanLog.WriteLog("Exception in scanDirectory_DirectoryEvent(): " + ex.Message + "-> Verzeichnis wurde nicht berücksichtigt!");
            }

        }
	}
}

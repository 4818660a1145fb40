/*
 * Lets the user pick a document type for one advisor/client pair, and hands the choice back to the
 * caller through the public fields ok and selectedBelegtyp. Init reads the per-pair cached XML
 * list when that file exists. Otherwise it calls doAktualisieren, which loads the HTTP service
 * library, fetches the types, shows them and writes the cache. addItem is the single place where
 * fetched or cached types are filtered and turned into rows. If loading fails, setDefaultBelegtyp
 * fills a fallback list so the dialog still has something to offer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using TORDEREL.IXVORO.ServiceLib;
using TORDEREL.IXVORO.Contracts;


namespace TORDEREL.IXVORO
{
	public class frmBelegtypen : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnAbbrechen;
		private System.Windows.Forms.Button btnUebernehmen;		
		// Generated fields
		private System.ComponentModel.Container components;

		/// <summary>
		/// Only btnUebernehmen_Click, directly or through a double-click, sets this to true, so
		/// closing by Abbrechen or by the window frame leaves it false.
		/// </summary>
		public bool ok = false;
		public bool isERechnung = false;		

		private string strFilename;
		/// <summary>
		/// Holds the preselection passed to Init until the user accepts; acceptance replaces it
		/// with the first-column text of the selected row, and keeps it unchanged when no row is
		/// selected.
		/// </summary>
		public string selectedBelegtyp;
		private IIBWWS ibwClient;
		
		private string strBerater;
		private string strMandant;

		/// <summary>
		/// Nothing here assigns false, so setDefaultBelegtyp takes its single "Ohne Belegtyp"
		/// branch.
		/// </summary>
		private bool m_bUseWebservice = true;
		private System.Windows.Forms.Button btnBediauswahl;
		internal LvSort lstBelegtypen;
		private System.Windows.Forms.ColumnHeader colBelegtyp;
		private System.Windows.Forms.ColumnHeader colSollHaben;
		private System.Windows.Forms.ColumnHeader colDebKred;
		IMyComponent myComponent = (IMyComponent)MyServiceProvider.getInstance().GetService(typeof(IMyComponent));

		/// <summary>
		/// Rows are added only for types with anzeigePe set; in e-invoice mode, types whose
		/// ocrDebKred is neither "K" nor "D" are dropped too. Example: ocrDebKred "K" with
		/// sollHaben "S" yields the row {name, "Soll", "Rechnungseingang"}.
		/// </summary>
		void addItem(TOBelegtyp toBelegtyp)
		{
			if (!toBelegtyp.anzeigePe)
				return;;

			string DebKred = "";
			
			if("K".Equals(toBelegtyp.ocrDebKred))
			{
				DebKred = "Rechnungseingang";
			}
			else if ("D".Equals(toBelegtyp.ocrDebKred))
			{
				DebKred = "Rechnungsausgang";
			}else
			{
				//Bei Erechnung sollen nur Rechnungen selektiert werden
				if(isERechnung)
					return;
			}
			// Any sollHaben other than "S" or "H" leaves the Umsatz column empty.
			string SollHaben = "";
			if("S".Equals(toBelegtyp.sollHaben))
			{
				SollHaben = "Soll";
			}
			if("H".Equals(toBelegtyp.sollHaben))
			{
				SollHaben = "Haben";
			}
			
			//Listview 1. Spalte : Text; 2. Spalte: Soll/Haben; 3.Spalte Debitoren/Kreditoren
			String[] dataRow = {toBelegtyp.belegtypBezeichnung, SollHaben, DebKred};
			ListViewItem lvi = new ListViewItem(dataRow);
			lstBelegtypen.Items.Add (lvi);
		}

		public bool Init(string berater,string mandant,string selection,bool beRechnung)
		{
			strBerater = berater;
			strMandant = mandant;
			isERechnung = beRechnung;
			selectedBelegtyp = selection;
			bool initOK = true;
			// The data directory is concatenated without a separator, so for berater "1234" and
			// mandant "56" the file is <dataDir>1234_56_belegtypen2.xml, and dataDir must end with
			// a separator.
			strFilename = myComponent.getDataDir() + berater + "_" + mandant + "_belegtypen2.xml";
			
			// With a cache file present the service is not contacted at all; only the
			// Aktualisieren button forces a fresh load.
			if(System.IO.File.Exists(strFilename))
			{
				// File exists - open file and process
				try
				{
					// In case file is present, read belegtypen from intern xml file.
					TOBelegtyp[] lstBelegtyp = myComponent.ReadSavedBelegtypen(berater,mandant);				
					
					foreach (TOBelegtyp t in lstBelegtyp)
						addItem(t);

					setSelection();				
				}
				catch(Exception ex)
				{
					System.Console.WriteLine("The file could not be read:");
					System.Console.WriteLine(ex.Message);

					// A corrupt or unreadable cache falls back to the default list and returns
					// false; it does not retry through the service.
					setDefaultBelegtyp();

					initOK = false;
				}
			}
			else
			{
				initOK = doAktualisieren();
			}

			return initOK;
		}

		public string getBelegtyp()
		{
			return selectedBelegtyp;
		}

		public frmBelegtypen()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void setDefaultBelegtyp()
		{
			lstBelegtypen.Items.Clear();

			if(!m_bUseWebservice)
			{
				// One object is reused for every row; this is possible because addItem copies the
				// name into a new ListViewItem each time.
				TOBelegtyp tobelegtyp = new TOBelegtyp();
			
				tobelegtyp.belegtypBezeichnung = "ohne Belegtyp";

				addItem(tobelegtyp);

				tobelegtyp.belegtypBezeichnung = "Rechnungseingang";
				addItem(tobelegtyp);

				tobelegtyp.belegtypBezeichnung = "Rechnungsausgang";
				addItem(tobelegtyp);

				tobelegtyp.belegtypBezeichnung = "Kasse";
				addItem(tobelegtyp);

				tobelegtyp.belegtypBezeichnung = "Sonstige";
				addItem(tobelegtyp);
			}
			else
			{
				lstBelegtypen.Items.Add ("Ohne Belegtyp");
			}

			lstBelegtypen.Select();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmBelegtypen));
			this.btnAbbrechen = new System.Windows.Forms.Button();
			this.btnUebernehmen = new System.Windows.Forms.Button();
			btnBediauswahl = new System.Windows.Forms.Button();
			this.lstBelegtypen = new TORDEREL.IXVORO.LvSort();
			this.colBelegtyp = new System.Windows.Forms.ColumnHeader();
			this.colSollHaben = new System.Windows.Forms.ColumnHeader();
			this.colDebKred = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// btnAbbrechen
			// 
			this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAbbrechen.Location = new System.Drawing.Point(104, 274);
			this.btnAbbrechen.Name = "btnAbbrechen";
			this.btnAbbrechen.Size = new System.Drawing.Size(88, 23);
			this.btnAbbrechen.TabIndex = 8;
			btnAbbrechen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));			
			this.btnAbbrechen.Text = "&Abbrechen";
			this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
			// 
			// btnUebernehmen
			// 
			this.btnUebernehmen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnUebernehmen.Location = new System.Drawing.Point(8, 274);
			this.btnUebernehmen.Name = "btnUebernehmen";
			this.btnUebernehmen.Size = new System.Drawing.Size(88, 23);
			this.btnUebernehmen.TabIndex = 7;
			btnUebernehmen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));			
			this.btnUebernehmen.Text = "&Übernehmen";
			this.btnUebernehmen.Click += new System.EventHandler(this.btnUebernehmen_Click);
			// 
			// btnBediauswahl
			// 
			btnBediauswahl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			btnBediauswahl.Location = new System.Drawing.Point(200, 274);
			btnBediauswahl.Name = "btnBediauswahl";
			btnBediauswahl.Size = new System.Drawing.Size(104, 23);
			btnBediauswahl.TabIndex = 9;
			btnBediauswahl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));			
			btnBediauswahl.Text = "&Aktualisieren";
			btnBediauswahl.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btnBediauswahl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnBediauswahl.Image = ((System.Drawing.Image)(resources.GetObject("btnBediauswahl.Image")));
			btnBediauswahl.Click += new System.EventHandler(btnAktualisieren_Click);
			// 
			// lstBelegtypen
			// 
			this.lstBelegtypen.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
			this.lstBelegtypen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.lstBelegtypen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.colBelegtyp,
																							 this.colSollHaben,
																							 this.colDebKred});
			this.lstBelegtypen.Cursor = System.Windows.Forms.Cursors.Default;
			this.lstBelegtypen.FixedStringForLastItem = null;
			this.lstBelegtypen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstBelegtypen.FullRowSelect = true;
			this.lstBelegtypen.GridLines = true;
			this.lstBelegtypen.Location = new System.Drawing.Point(8, 8);
			this.lstBelegtypen.MultiSelect = false;
			this.lstBelegtypen.Name = "lstBelegtypen";
			this.lstBelegtypen.Order = System.Windows.Forms.SortOrder.None;
			this.lstBelegtypen.Size = new System.Drawing.Size(744, 256);
			this.lstBelegtypen.SortColumn = 0;
			this.lstBelegtypen.TabIndex = 50;
			this.lstBelegtypen.View = System.Windows.Forms.View.Details;
			this.lstBelegtypen.DoubleClick += new System.EventHandler(this.lstBelegtypen_DoubleClick);
			// 
			// colBelegtyp
			// 
			this.colBelegtyp.Text = "Belegtyp";
			this.colBelegtyp.Width = 518;
			// 
			// colSollHaben
			// 
			this.colSollHaben.Text = "Umsatz";
			this.colSollHaben.Width = 74;
			// 
			// colDebKred
			// 
			this.colDebKred.Text = "Belegkreis";
			this.colDebKred.Width = 136;
			// 
			// frmBelegtypen
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(762, 304);
			this.Controls.Add(this.lstBelegtypen);
			this.Controls.Add(this.btnBediauswahl);
			this.Controls.Add(this.btnAbbrechen);
			this.Controls.Add(this.btnUebernehmen);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmBelegtypen";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Belegtypen auswählen";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion
		
		private void btnUebernehmen_Click(object sender, System.EventArgs e)
		{
			// When nothing is selected the loop body never runs, so the Init value is kept and ok
			// still becomes true.
			if (lstBelegtypen.Items.Count > 0)
			{
				foreach(ListViewItem item in lstBelegtypen.SelectedItems)
				{
					selectedBelegtyp =item.SubItems[0].Text ;
				}
			}
			ok = true;
			Close();
		}

		private void btnAbbrechen_Click(object sender, System.EventArgs e)
		{
			Close();
		}


		/// <summary>
		/// Returns true only when the library load, the fetch, the list fill and the cache save all
		/// succeed. Any exception shows the message, falls back to the default list and returns
		/// false.
		/// </summary>
		private bool doAktualisieren()
		{			
			try
			{
				this.Cursor = Cursors.WaitCursor;
				lstBelegtypen.Items.Clear();

				MyServiceProvider.getInstance().LoadDll(myComponent.getProgDir(),"TORDEREL.IXVORO.Http.dll");
				ibwClient = (IIBWWS)MyServiceProvider.getInstance().GetService(typeof(IIBWWS));

				
				TOBelegtyp[] lstBelegtyp = ibwClient.getTOBelegTypen(strBerater,strMandant);
				
				foreach (TOBelegtyp t in lstBelegtyp)
					addItem(t);

				setSelection();
				// The cache is written only after a successful fetch, so a failed refresh leaves
				// the previous file intact.
				myComponent.SaveBelegtypen(strBerater,strMandant,lstBelegtyp);
				return true;
			}
			catch(Exception ex)
			{
				// The cursor is reset before the message box so that the wait cursor is not shown
				// while the error is open; finally resets it again on every path.
				this.Cursor = Cursors.Default;
				MessageSingleton.getInstance().ShowErrorBox(ex.Message);
				setDefaultBelegtyp();
				return false;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		
		}

		private void btnAktualisieren_Click(object sender, System.EventArgs e)
		{
			doAktualisieren();
		}
		private void setSelection()
		{
			lstBelegtypen.Select ();
		}		

		private void lstBelegtypen_DoubleClick(object sender, System.EventArgs e)
		{
			btnUebernehmen_Click (sender, e);
		}

	}
}

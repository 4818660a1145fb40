/*
 * Lets the user pick an advisor/client pair from a list supplied by the caller or reloaded from
 * the service. InitDialog builds rows with the name, client number and advisor number, and
 * preselects the row matching the given pair or else the first row. Accepting copies the selected
 * row into the public strBerater, strMandant and strMandantName fields and clears isAbbrechen; the
 * caller checks isAbbrechen after the dialog closes. Aktualisieren refetches all pairs and
 * rebuilds the list through InitDialog, keeping the current selection.
 */
using System;
using System.Windows.Forms;
using TORDEREL.IXVORO.ServiceLib;
using System.Drawing;
using TORDEREL.IXVORO.Contracts;

namespace TORDEREL.IXVORO
{
	/// <summary>
	/// Zusammenfassung für IxvoroMdtAuswahl.
	/// </summary>
	public class IxvoroMdtAuswahl : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ColumnHeader colBerater;
		private System.Windows.Forms.ColumnHeader colMandant;
		private System.Windows.Forms.Button btnAbbrechen;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.Button btnUebernehmen;
		internal LvSort lstVerzeichnisse;
		private System.Windows.Forms.Button btnAktualisieren;

		private IIBWWS ibwClient = null;		

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Remains true unless a row is accepted, so closing through the window frame also counts
		/// as cancel.
		/// </summary>
		public bool isAbbrechen = true;
		public string strBerater = "";
		public string strMandant = "";
		public string strMandantName = "";
	
		IMyComponent myComponent = (IMyComponent)MyServiceProvider.getInstance().GetService(typeof(IMyComponent));		

		public IxvoroMdtAuswahl()
		{
			//
			// Erforderlich für Windows Form-Designer-Unterstützung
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
				if(components != null)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IxvoroMdtAuswahl));
			this.lstVerzeichnisse = new TORDEREL.IXVORO.LvSort();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colMandant = new System.Windows.Forms.ColumnHeader();
			this.colBerater = new System.Windows.Forms.ColumnHeader();
			this.btnAbbrechen = new System.Windows.Forms.Button();
			this.btnUebernehmen = new System.Windows.Forms.Button();
			this.btnAktualisieren = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstVerzeichnisse
			// 
			this.lstVerzeichnisse.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
			this.lstVerzeichnisse.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lstVerzeichnisse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstVerzeichnisse.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																	this.colName,
																	this.colMandant,
																	this.colBerater});
			this.lstVerzeichnisse.FixedStringForLastItem = null;
			this.lstVerzeichnisse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstVerzeichnisse.FullRowSelect = true;
			this.lstVerzeichnisse.GridLines = true;
			this.lstVerzeichnisse.Location = new System.Drawing.Point(4, 4);
			this.lstVerzeichnisse.MultiSelect = false;
			this.lstVerzeichnisse.Name = "lstVerzeichnisse";
			this.lstVerzeichnisse.Order = System.Windows.Forms.SortOrder.Ascending;
			this.lstVerzeichnisse.Size = new System.Drawing.Size(796, 468);
			this.lstVerzeichnisse.SortColumn = 1;
			this.lstVerzeichnisse.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lstVerzeichnisse.TabIndex = 1;
			this.lstVerzeichnisse.UseCompatibleStateImageBehavior = false;
			this.lstVerzeichnisse.View = System.Windows.Forms.View.Details;
			this.lstVerzeichnisse.DoubleClick += new System.EventHandler(this.lstVerzeichnisse_DoubleClick);
			// 
			// colName
			// 
			this.colName.Text = "Mandantenname";
			this.colName.Width = 633;
			// 
			// colMandant
			// 
			this.colMandant.Text = "Mandant     ";
			this.colMandant.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.colMandant.Width = 73;
			// 
			// colBerater
			// 
			this.colBerater.Text = "Berater";
			this.colBerater.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.colBerater.Width = 67;
			// 
			// btnAbbrechen
			// 
			this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAbbrechen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnAbbrechen.Location = new System.Drawing.Point(116, 480);
			this.btnAbbrechen.Name = "btnAbbrechen";
			this.btnAbbrechen.Size = new System.Drawing.Size(92, 23);
			this.btnAbbrechen.TabIndex = 3;
			this.btnAbbrechen.Text = "&Abbrechen";
			this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
			// 
			// btnUebernehmen
			// 
			this.btnUebernehmen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnUebernehmen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnUebernehmen.Location = new System.Drawing.Point(8, 480);
			this.btnUebernehmen.Name = "btnUebernehmen";
			this.btnUebernehmen.Size = new System.Drawing.Size(98, 23);
			this.btnUebernehmen.TabIndex = 2;
			this.btnUebernehmen.Text = "&Übernehmen";
			this.btnUebernehmen.Click += new System.EventHandler(this.btnUebernehmen_Click);
			// 
			// btnAktualisieren
			// 
			this.btnAktualisieren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAktualisieren.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnAktualisieren.Image = ((System.Drawing.Image)(resources.GetObject("btnAktualisieren.Image")));
			this.btnAktualisieren.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAktualisieren.Location = new System.Drawing.Point(216, 480);
			this.btnAktualisieren.Name = "btnAktualisieren";
			this.btnAktualisieren.Size = new System.Drawing.Size(108, 23);
			this.btnAktualisieren.TabIndex = 4;
			this.btnAktualisieren.Text = "&Aktualisieren";
			this.btnAktualisieren.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAktualisieren.Visible = true;
			this.btnAktualisieren.Click += new System.EventHandler(this.btnAktualisieren_Click);
			// 
			// IxvoroMdtAuswahl
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(806, 508);
			this.Controls.Add(this.btnAktualisieren);
			this.Controls.Add(this.btnUebernehmen);
			this.Controls.Add(this.btnAbbrechen);
			this.Controls.Add(this.lstVerzeichnisse);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "IxvoroMdtAuswahl";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Mandant auswählen";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Both selection strings must be non-null, because they are trimmed outside the try block.
		/// Preselection is attempted only when both are non-empty after trimming, and the
		/// comparison is against the numbers' ToString form. Example: " 56 " and "1234" match mnr
		/// 56 and bnr 1234, but "056" does not.
		/// </summary>
		public bool InitDialog (TOBelegMandant[] belegMdt, string selectBarater, string selectMandant)
		{
			Cursor.Current = Cursors.WaitCursor;
			isAbbrechen = true;

			selectBarater = selectBarater.Trim ();
			selectMandant = selectMandant.Trim ();
			bool isSelect = false;
			bool isSelected = false;

			if(selectBarater.Length > 0 && selectMandant.Length > 0)
				isSelect = true;
            
			try
			{
				lstVerzeichnisse.Items.Clear();
				
				string mandant = "";
				string berater = "";
				
				// Rows are collected in an array and added in one AddRange call, after the
				// selection flags have been set.
				ListViewItem[] itemList = new ListViewItem [belegMdt.Length];
                
				for (int i = 0;i < belegMdt.Length;i++)
				{	
					ListViewItem lvi = new ListViewItem(belegMdt[i].LName);
					
					mandant = belegMdt[i].mnr.ToString();
					berater = belegMdt[i].bnr.ToString();

					lvi.SubItems.Add (mandant);
					lvi.SubItems.Add (berater);

					if(isSelect && berater.Equals(selectBarater) && mandant.Equals(selectMandant))
					{
						isSelected = true;
						lvi.Selected = true;
					}
					itemList [i] = lvi;
				}

				// Without a match, the row built from belegMdt[0] is selected so that Übernehmen
				// has a default; an empty array leaves no selection.
				if(!isSelected && itemList.Length > 0)
					itemList [0].Selected = true;

				lstVerzeichnisse.Items.AddRange (itemList);

				return true;
			}
			catch(Exception ex)
			{
				MessageSingleton.getInstance().ShowErrorBox ("Fehler beim Anzeigen der Mandantenliste. Bitte versuchen Sie es noch einmal. Sollte der Fehler wieder auftreten, rufen Sie die Torderel in Nürnberg an. Fehler: " + ex.Message);
				isAbbrechen = true;
				return false;
			}
			
		}

		private void btnAbbrechen_Click(object sender, System.EventArgs e)
		{
			isAbbrechen = true;
			Close();
		}

		private void btnUebernehmen_Click(object sender, System.EventArgs e)
		{
			
			if(lstVerzeichnisse.SelectedItems.Count <= 0)
			{
				MessageSingleton.getInstance().ShowErrorBox("Bitte wählen Sie zunächst einen Berater/Mandanten aus!");
				return;
			}

			// Subitem indexes follow InitDialog's order: 0 is the client name, 1 is the client
			// number and 2 is the advisor number.
			strBerater = lstVerzeichnisse.SelectedItems[0].SubItems [2].Text;
			strMandant = lstVerzeichnisse.SelectedItems[0].SubItems [1].Text;
			strMandantName = lstVerzeichnisse.SelectedItems[0].SubItems [0].Text;
			
			isAbbrechen = false;
			Close();
		}

		private void lstVerzeichnisse_DoubleClick(object sender, System.EventArgs e)
		{				
			// The null arguments are acceptable because btnUebernehmen_Click reads neither of
			// them.
			btnUebernehmen_Click (null, null);
		}

		/// <summary>
		/// Resolves the service once and reuses it on later clicks. A null result shows a message
		/// and leaves the list as it is. The current selection is copied into strBerater and
		/// strMandant before rebuilding, so InitDialog can reselect it; this overwrites those
		/// public fields even if the user later cancels.
		/// </summary>
		private void btnAktualisieren_Click(object sender, System.EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				if(ibwClient == null)
					ibwClient = (IIBWWS)MyServiceProvider.getInstance().GetService(typeof(IIBWWS));

				TOBelegMandant[] allBelegMdt = ibwClient.getBelegMandanten();
				if(allBelegMdt == null)
				{
					Cursor.Current = Cursors.Default;
					MessageSingleton.getInstance().ShowErrorBox ("In der Belegverwaltung online wurden keine Mandanten angelegt!");
					return;
				}

				if(lstVerzeichnisse != null && lstVerzeichnisse.SelectedItems.Count > 0)
				{
					strBerater = lstVerzeichnisse.SelectedItems[0].SubItems [2].Text;
					strMandant = lstVerzeichnisse.SelectedItems[0].SubItems [1].Text;
				}

				InitDialog(allBelegMdt, strBerater, strMandant);
				Refresh();
				Cursor.Current = Cursors.Default;
			}
			catch(Exception ex)
			{		
				Cursor.Current = Cursors.Default;
				MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
		}			
	}
}

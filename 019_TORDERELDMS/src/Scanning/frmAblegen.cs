/*
 * Shows a modal dialog through InitDialog, which trims the given Berater, Mandant and Belegtyp,
 * copies them into both the read-only source and target text boxes, and fills lstBelegtypen from
 * myComponent.ReadSavedBelegtypen for that pair. cmdMandatenAuswahl_Click can change the target
 * pair and reloads the saved list for it, while btnBediauswahl_Click fetches the list through
 * IIBWWS and saves it back under the target pair. Confirming by button or double-click copies the
 * selected entry's text into selectedBelegtyp and sets ok. Callers read the results through the
 * get methods after ShowDialog returns.
 */
using System;
using TORDEREL.IXVORO;
using System.Drawing;
using System.Windows.Forms;

using TORDEREL.IXVORO.Contracts;


namespace TORDEREL.DMS.Scanning
{
	/// <summary>
	/// Summary description for frmAblegen.
	/// </summary>
	public class frmAblegen : System.Windows.Forms.Form
	{
		private ListBox lstBelegtypen;
		private System.Windows.Forms.Label label3;
		private string selectedAuftragsID="";
		private System.Windows.Forms.Button cmdMandatenAuswahl;
		private System.Windows.Forms.Label lblBerater;
		private System.Windows.Forms.TextBox txtBerater;
		private System.Windows.Forms.Label lblMandant;
		private System.Windows.Forms.TextBox txtMandant;
		private System.Windows.Forms.Button btnBediauswahl;
		private System.Windows.Forms.Button btnAbbrechen;
		private System.Windows.Forms.Button btnUebernehmen;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtBeraterVon;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtMandantVon;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtBelegtypVon;

		#region Deklarationen
		/// <summary>
		/// Holds the trimmed value given to InitDialog until a confirm overwrites it, so after a
		/// cancel getBelegtyp still returns the source type.
		/// </summary>
		private string selectedBelegtyp="";
		private string selectedBerater="";
		private string selectedMandant="";
		private string selectedMandantName="";
		/// <summary>
		/// Resolved once when the form is created, then shared by InitDialog and both button
		/// handlers for every saved-list read and write.
		/// </summary>
		private TORDEREL.IXVORO.Contracts.IMyComponent myComponent = (TORDEREL.IXVORO.Contracts.IMyComponent)TORDEREL.IXVORO.ServiceLib.MyServiceProvider.getInstance ().GetService (typeof(TORDEREL.IXVORO.Contracts.IMyComponent));
		/// <summary>
		/// Fetched on the first selection that needs the chooser, then reused for later clicks.
		/// </summary>
		private TORDEREL.IXVORO.Contracts.IAuswahlDialogs myAuswahlDialog = null;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Set to true only by a successful btnUebernehmen_Click, so closing by Abbrechen or by the
		/// window frame leaves it false.
		/// </summary>
		public bool ok;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Always true within this class, so setDefaultBelegtyp only takes its single-entry branch.
		/// </summary>
		private bool m_bUseWebservice = true;
		#endregion

		#region Access
		public string getBelegtyp()
		{
			return selectedBelegtyp;
		}
		/// <summary>
		/// Target values are read live from the text boxes and follow any change made by
		/// cmdMandatenAuswahl_Click, whereas getBerater and getMandant keep returning the source
		/// values.
		/// </summary>
		public string getZielBerater()
		{
			return txtBerater.Text ;
		}
		public string getZielMandant()
		{
			return txtMandant.Text ;
		}
	
		public string getBerater()
		{
			return selectedBerater;
		}
		public string getMandant()
		{
			return selectedMandant;
		}
		public string getMandantName()
		{
			return selectedMandantName;
		}
		public string getselectedAuftragsID()
		{
			return selectedAuftragsID;
		}

		#endregion

		public frmAblegen()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Returns true whenever the dialog was shown, whether the user confirmed or cancelled, so
		/// callers must check ok as well.
		/// </summary>
		public bool InitDialog(System.Windows.Forms.Form parent, string selectBelegtyp, string selectBarater, string selectMandant)
		{
			Cursor.Current=Cursors.WaitCursor;
			// Trim runs before the try, so a null argument throws to the caller without the log
			// entry or the error box.
			this.selectedBerater = selectBarater.Trim();
			this.selectedMandant = selectMandant.Trim();
			this.selectedBelegtyp = selectBelegtyp.Trim();

			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> frmAblegen::InitDialog");
				txtBeraterVon.Text = selectedBerater;
				txtMandantVon.Text = selectedMandant;
				// The target boxes start equal to the source, so the first list load uses the
				// source pair.
				txtBerater.Text = selectedBerater;
				txtMandant.Text = selectedMandant;
				txtBelegtypVon.Text = selectedBelegtyp;
				lstBelegtypen.Items.Clear();


				TOBelegtyp[] belegtypen = myComponent.ReadSavedBelegtypen(txtBerater.Text,txtMandant.Text);
				if(belegtypen != null && belegtypen.Length > 0)
				{
					foreach(TOBelegtyp belegtyp in belegtypen)
					{
						lstBelegtypen.Items.Add(belegtyp.belegtypBezeichnung);
					}//foreach(TOBelegtyp belegtyp in belegtypen)
				}//if(belegtypen != null)
				else
				{
					// A null or empty result gets a placeholder so the list is not empty.
					lstBelegtypen.Items.Add("ohne Belegtyp");
				}//else


				lstBelegtypen.SelectedIndex = 0;

				// Blocks until the form closes.
				ShowDialog((System.Windows.Forms.IWin32Window)parent);
				return true;
			}//try
			catch(Exception ex)
			{
				ScanLog.WriteLog("Exception: "+ex.Message);
				MessageSingleton.getInstance().ShowErrorBox(ex.Message,"TORDEREL Scan-Modul V.3.2");
				return false;
			}//catch(Exception ex)
			finally
			{
				ScanLog.WriteLog("<-- frmAblegen::InitDialog");
				ScanLog.DeleteIndent();
			}//finally
		}//public bool InitDialog(System.Windows.Forms.Form parent, string selectBelegtyp, string selectBarater, string selectMandant)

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

		/// <summary>
		/// Fallback used when the online fetch fails, always leaving the first entry selected.
		/// </summary>
		private void setDefaultBelegtyp()
		{
			lstBelegtypen.Items.Clear();
			if (m_bUseWebservice == false)
			{
				lstBelegtypen.Items.Add("ohne Belegtyp");
				lstBelegtypen.Items.Add("Rechnungseingang") ;
				lstBelegtypen.Items.Add("Rechnungsausgang") ;
				lstBelegtypen.Items.Add("Kasse");
				lstBelegtypen.Items.Add("Sonstige");
			}
			else
			{
				lstBelegtypen.Items.Add("ohne Belegtyp");
			}
			
			lstBelegtypen.SelectedIndex = 0;
		}//private void setDefaultBelegtyp()

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAblegen));
			this.lstBelegtypen = new System.Windows.Forms.ListBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cmdMandatenAuswahl = new System.Windows.Forms.Button();
			this.lblBerater = new System.Windows.Forms.Label();
			this.txtBerater = new System.Windows.Forms.TextBox();
			this.lblMandant = new System.Windows.Forms.Label();
			this.txtMandant = new System.Windows.Forms.TextBox();
			this.btnBediauswahl = new System.Windows.Forms.Button();
			this.btnAbbrechen = new System.Windows.Forms.Button();
			this.btnUebernehmen = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.txtBeraterVon = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtMandantVon = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtBelegtypVon = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// lstBelegtypen
			// 
			this.lstBelegtypen.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.lstBelegtypen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstBelegtypen.ItemHeight = 15;
			this.lstBelegtypen.Location = new System.Drawing.Point(4, 72);
			this.lstBelegtypen.Name = "lstBelegtypen";
			this.lstBelegtypen.Size = new System.Drawing.Size(412, 244);
			this.lstBelegtypen.TabIndex = 3;
			this.lstBelegtypen.DoubleClick += new System.EventHandler(this.lstBelegtypen_DoubleClick);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(4, 52);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(68, 23);
			this.label3.TabIndex = 4;
			this.label3.Text = "Belegtypen:";
			// 
			// cmdMandatenAuswahl
			// 
			this.cmdMandatenAuswahl.Image = ((System.Drawing.Image)(resources.GetObject("cmdMandatenAuswahl.Image")));
			this.cmdMandatenAuswahl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.cmdMandatenAuswahl.Location = new System.Drawing.Point(225, 20);
			this.cmdMandatenAuswahl.Name = "cmdMandatenAuswahl";
			this.cmdMandatenAuswahl.Size = new System.Drawing.Size(22, 22);
			this.cmdMandatenAuswahl.TabIndex = 80;
			this.cmdMandatenAuswahl.Click += new System.EventHandler(this.cmdMandatenAuswahl_Click);
			// 
			// lblBerater
			// 
			this.lblBerater.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblBerater.Location = new System.Drawing.Point(8, 20);
			this.lblBerater.Name = "lblBerater";
			this.lblBerater.Size = new System.Drawing.Size(48, 16);
			this.lblBerater.TabIndex = 78;
			this.lblBerater.Text = "Berater:";
			this.lblBerater.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtBerater
			// 
			this.txtBerater.Location = new System.Drawing.Point(60, 20);
			this.txtBerater.Name = "txtBerater";
			this.txtBerater.ReadOnly = true;
			this.txtBerater.Size = new System.Drawing.Size(56, 20);
			this.txtBerater.TabIndex = 79;
			this.txtBerater.TabStop = false;
			this.txtBerater.Text = "";
			// 
			// lblMandant
			// 
			this.lblMandant.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblMandant.Location = new System.Drawing.Point(124, 20);
			this.lblMandant.Name = "lblMandant";
			this.lblMandant.Size = new System.Drawing.Size(56, 16);
			this.lblMandant.TabIndex = 76;
			this.lblMandant.Text = "Mandant:";
			this.lblMandant.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtMandant
			// 
			this.txtMandant.Location = new System.Drawing.Point(184, 20);
			this.txtMandant.Name = "txtMandant";
			this.txtMandant.ReadOnly = true;
			this.txtMandant.Size = new System.Drawing.Size(40, 20);
			this.txtMandant.TabIndex = 77;
			this.txtMandant.TabStop = false;
			this.txtMandant.Text = "";
			// 
			// btnBediauswahl
			// 
			this.btnBediauswahl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnBediauswahl.Image = ((System.Drawing.Image)(resources.GetObject("btnBediauswahl.Image")));
			this.btnBediauswahl.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnBediauswahl.Location = new System.Drawing.Point(196, 416);
			this.btnBediauswahl.Name = "btnBediauswahl";
			this.btnBediauswahl.Size = new System.Drawing.Size(104, 23);
			this.btnBediauswahl.TabIndex = 83;
			this.btnBediauswahl.Text = "&Aktualisieren";
			this.btnBediauswahl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnBediauswahl.Click += new System.EventHandler(this.btnBediauswahl_Click);
			// 
			// btnAbbrechen
			// 
			this.btnAbbrechen.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnAbbrechen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnAbbrechen.Location = new System.Drawing.Point(100, 417);
			this.btnAbbrechen.Name = "btnAbbrechen";
			this.btnAbbrechen.Size = new System.Drawing.Size(88, 23);
			this.btnAbbrechen.TabIndex = 82;
			this.btnAbbrechen.Text = "&Abbrechen";
			this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
			// 
			// btnUebernehmen
			// 
			this.btnUebernehmen.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnUebernehmen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnUebernehmen.Location = new System.Drawing.Point(4, 417);
			this.btnUebernehmen.Name = "btnUebernehmen";
			this.btnUebernehmen.Size = new System.Drawing.Size(88, 23);
			this.btnUebernehmen.TabIndex = 81;
			this.btnUebernehmen.Text = "&Übernehmen";
			this.btnUebernehmen.Click += new System.EventHandler(this.btnUebernehmen_Click);
			// 
			// label4
			// 
			this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label4.Location = new System.Drawing.Point(4, 20);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(48, 16);
			this.label4.TabIndex = 86;
			this.label4.Text = "Berater:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtBeraterVon
			// 
			this.txtBeraterVon.Location = new System.Drawing.Point(60, 20);
			this.txtBeraterVon.Name = "txtBeraterVon";
			this.txtBeraterVon.ReadOnly = true;
			this.txtBeraterVon.Size = new System.Drawing.Size(56, 20);
			this.txtBeraterVon.TabIndex = 87;
			this.txtBeraterVon.TabStop = false;
			this.txtBeraterVon.Text = "";
			// 
			// label5
			// 
			this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label5.Location = new System.Drawing.Point(128, 20);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(56, 16);
			this.label5.TabIndex = 84;
			this.label5.Text = "Mandant:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtMandantVon
			// 
			this.txtMandantVon.Location = new System.Drawing.Point(184, 20);
			this.txtMandantVon.Name = "txtMandantVon";
			this.txtMandantVon.ReadOnly = true;
			this.txtMandantVon.Size = new System.Drawing.Size(40, 20);
			this.txtMandantVon.TabIndex = 85;
			this.txtMandantVon.TabStop = false;
			this.txtMandantVon.Text = "";
			// 
			// label6
			// 
			this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label6.Location = new System.Drawing.Point(4, 48);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(56, 16);
			this.label6.TabIndex = 88;
			this.label6.Text = "Belegtyp:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtBelegtypVon
			// 
			this.txtBelegtypVon.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtBelegtypVon.Location = new System.Drawing.Point(60, 48);
			this.txtBelegtypVon.Name = "txtBelegtypVon";
			this.txtBelegtypVon.ReadOnly = true;
			this.txtBelegtypVon.Size = new System.Drawing.Size(356, 20);
			this.txtBelegtypVon.TabIndex = 89;
			this.txtBelegtypVon.TabStop = false;
			this.txtBelegtypVon.Text = "";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.groupBox1.Controls.Add(this.txtBelegtypVon);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.txtBeraterVon);
			this.groupBox1.Controls.Add(this.txtMandantVon);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Location = new System.Drawing.Point(4, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(420, 76);
			this.groupBox1.TabIndex = 90;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Von:";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.groupBox2.Controls.Add(this.lstBelegtypen);
			this.groupBox2.Controls.Add(this.lblMandant);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.cmdMandatenAuswahl);
			this.groupBox2.Controls.Add(this.txtMandant);
			this.groupBox2.Controls.Add(this.lblBerater);
			this.groupBox2.Controls.Add(this.txtBerater);
			this.groupBox2.Location = new System.Drawing.Point(4, 92);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(420, 320);
			this.groupBox2.TabIndex = 91;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Nach:";
			// 
			// frmAblegen
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(428, 442);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnAbbrechen);
			this.Controls.Add(this.btnUebernehmen);
			this.Controls.Add(this.btnBediauswahl);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmAblegen";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Belege ablegen";
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Closes without touching ok or selectedBelegtyp.
		/// </summary>
		private void btnAbbrechen_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnUebernehmen_Click(object sender, System.EventArgs e)
		{
			// Confirming without a selection only warns and leaves the dialog open.
			if(lstBelegtypen.SelectedItem == null)
			{
				MessageSingleton.getInstance().ShowWarningBox("Bitte wählen Sie zuerst einen Belegtypen aus.");			
				return;
			}
			// Stores only the display text, not the TOBelegtyp object, so callers get back the
			// belegtypBezeichnung string.
			selectedBelegtyp = lstBelegtypen.SelectedItem.ToString();
			ok = true;
			this.Close();
		}

		private void cmdMandatenAuswahl_Click(object sender, System.EventArgs e)
		{
			try
			{
				Cursor.Current=Cursors.WaitCursor;
				// Mandantenliste aufrufen
				TOBelegtyp[] ar_belegtypen =null;
				TOBelegMandant[] ar_mandanten = myComponent.ReadSavedMandantenliste();
				// A null Mandantenliste returns silently with the current list left as it was.
				if (ar_mandanten == null) 
				{
					// Nix gelesen
					Cursor.Current=Cursors.Default;
					return;
				}
				// Exactly one entry is taken without a chooser; an empty array falls through to
				// the chooser branch.
				if (ar_mandanten.Length == 1)
				{
					txtBerater.Text = ar_mandanten[0].bnr.ToString();
					txtMandant.Text = ar_mandanten[0].mnr.ToString();
					ar_belegtypen = myComponent.ReadSavedBelegtypen(txtBerater.Text,txtMandant.Text);
					// In this branch a null result replaces the list with the placeholder and
					// shows the error, like the chooser branch.
					if(ar_belegtypen != null)
					{
						lstBelegtypen.Items.Clear();
						foreach(TOBelegtyp belegtyp in ar_belegtypen)
						{
							lstBelegtypen.Items.Add(belegtyp.belegtypBezeichnung);
						}
					}//if(belegtypen != null)
					else
					{
						lstBelegtypen.Items.Clear();
						lstBelegtypen.Items.Add("ohne Belegtyp");
						MessageSingleton.getInstance().ShowErrorBox("In der Belegverwaltung online wurden für diesen Mandanten keine Belegtypen angelegt!",
							"TORDEREL Scan-Modul V.3.2");
					}//else
					Cursor.Current=Cursors.Default;

					lstBelegtypen.Focus();
					return;
				}
				else
				{
					// Auswahl eine Mandanten aus allen wählbaren
					if (this.myAuswahlDialog == null)
					{
						this.myAuswahlDialog = (TORDEREL.IXVORO.Contracts.IAuswahlDialogs)TORDEREL.IXVORO.ServiceLib.MyServiceProvider.getInstance().GetService(typeof(TORDEREL.IXVORO.Contracts.IAuswahlDialogs));
					}
					// A null result keeps the current text box values, but the list is still
					// reloaded for them.
					TOBelegMandant mdtSelect = myAuswahlDialog.ShowMdtAuswahl(this, txtBerater.Text, txtMandant.Text);
					if(mdtSelect != null)
					{
						txtBerater.Text = mdtSelect.bnr.ToString() ;
						txtMandant.Text = mdtSelect.mnr.ToString();
					}//if(mdtSelect != null)
					ar_belegtypen = myComponent.ReadSavedBelegtypen(txtBerater.Text, txtMandant.Text);
					if(ar_belegtypen != null )
					{
						lstBelegtypen.Items.Clear();
						foreach(TOBelegtyp belegtyp in ar_belegtypen)
						{
							lstBelegtypen.Items.Add(belegtyp.belegtypBezeichnung);
						}
					}//if(belegtypen != null )
					else
					{
						lstBelegtypen.Items.Clear() ;
						lstBelegtypen.Items.Add("ohne Belegtyp");
						MessageSingleton.getInstance().ShowErrorBox("In der Belegverwaltung online wurden für diesen Mandanten keine Belegtypen angelegt!",
							"TORDEREL Scan-Modul V.3.2");
					}//else
					Cursor.Current=Cursors.Default;
					lstBelegtypen.Focus() ;

				}//else
			}//try
			catch(Exception ex)
			{
				// Any exception from either branch ends here with the list in whatever state it
				// had reached.
				txtMandant.Focus();
				Cursor.Current=Cursors.Default;
				MessageSingleton.getInstance().ShowErrorBox(ex.Message,"TORDEREL Scan-Modul V.3.2");
			}//catch

		}//private void cmdMandatenAuswahl_Click(object sender, System.EventArgs e)

		private void btnBediauswahl_Click(object sender, System.EventArgs e)
		{
			try
			{
			ScanLog.AddIndent();
			ScanLog.WriteLog("--> frmAblegen::btnBediauswahl_Click");
			this.Cursor = Cursors.WaitCursor;
			// Clearing first means a failure further down leaves an empty list, which the catch
			// refills through setDefaultBelegtyp.
			lstBelegtypen.Items.Clear() ;

			// The HTTP assembly is loaded from the program directory before the IIBWWS service is
			// requested.
			TORDEREL.IXVORO.ServiceLib.MyServiceProvider.getInstance().LoadDll(myComponent.getProgDir(),"TORDEREL.IXVORO.Http.dll");
			TORDEREL.IXVORO.Contracts.IIBWWS http = (TORDEREL.IXVORO.Contracts.IIBWWS)TORDEREL.IXVORO.ServiceLib.MyServiceProvider.getInstance().GetService(typeof(TORDEREL.IXVORO.Contracts.IIBWWS));
			TOBelegtyp[] http_belegtypen = http.getTOBelegTypen(txtBerater.Text,txtMandant.Text);
			// A null result throws here and goes to the catch; SaveBelegtypen runs only after
			// every entry is added, so a failed fetch never overwrites the saved list.
			foreach(TOBelegtyp belegtyp in http_belegtypen)
			{
				lstBelegtypen.Items.Add(belegtyp.belegtypBezeichnung);
			}
			myComponent.SaveBelegtypen(txtBerater.Text, txtMandant.Text, http_belegtypen);
			this.Cursor = Cursors.Default;
			}//try
			catch(Exception ex)
			{
				this.Cursor = Cursors.Default;
				MessageSingleton.getInstance().ShowErrorBox(ex.Message,"TORDEREL Scan-Modul V.3.2");
				setDefaultBelegtyp();
				return;
			}//catch
			finally
			{
				ScanLog.WriteLog("<-- frmAblegen::btnBediauswahl_Click");
				ScanLog.DeleteIndent();
			}//finally
		}//private void btnBediauswahl_Click(object sender, System.EventArgs e)

		/// <summary>
		/// Double-clicking confirms just like the button, and the null arguments are harmless
		/// because the handler never reads them.
		/// </summary>
		private void lstBelegtypen_DoubleClick(object sender, System.EventArgs e)
		{
			btnUebernehmen_Click(null,null);
		}

	}//public class frmAblegen : System.Windows.Forms.Form
}//namespace TORDEREL.DMS.Scanning

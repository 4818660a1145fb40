/*
 * Provides the dialog that binds a local folder to an adviser number, a client number, a document
 * type and a processing mode, and that also serves as a one-shot "send this whole folder" window.
 * Init opens it for a new or an existing row of the caller's ListView and fills the mode combo box
 * from the row's stored mode. InitVerzeichnisUpload instead restores the last saved entry from
 * BerMdtVerz.xml and shows the send and log buttons. Both paths run through CheckEingabefelder,
 * checkBM and checkVerzeichnisVorhanden. Changes are written straight into the caller's
 * ListViewItem, or a new item is appended, and isChanged tells the caller that this happened.
 * Static fields carry the last chosen folder and the folder being edited across dialog instances.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;

using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;
using TORDEREL.IXVORO;

namespace TORDEREL.IXVORO.UPLOAD
{
	/// <summary>
	/// The three content checkboxes are kept mutually exclusive by their CheckedChanged handlers.
	/// Any change to the adviser or client text resets the document type to "ohne Belegtyp", so
	/// code that fills the fields must set the document type after the numbers.
	/// </summary>
	public class BeraterMandantBearbeiten : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnVerzAuswahl;
		private System.Windows.Forms.Label lblMandant;
		private System.Windows.Forms.Label lblBerater;
		private System.Windows.Forms.TextBox txtDirectory;
		private TORDEREL.IXVORO.NumberTextBox txtMandant;
		private TORDEREL.IXVORO.NumberTextBox txtBerater;
		private System.Windows.Forms.Button btnSchliessen;
		private System.Windows.Forms.Button btnAbbrechen;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ListView listView1;
		/// <summary>
		/// The row being edited. It is null in add mode, and btnSchliessen_Click uses that to
		/// choose between Hinzufuegen and Aendern.
		/// </summary>
		private System.Windows.Forms.ListViewItem item;
		/// <summary>
		/// Set to true only by Hinzufuegen and Aendern after the ListView has been changed. Init
		/// and InitVerzeichnisUpload reset it to false.
		/// </summary>
		public bool isChanged = false; // wenn eine Aenderung/Hinzufuegen durchgefuehrt wurde

		/// <summary>
		/// Job id for the logbook and the upload. It comes from the edited row or the saved
		/// settings, and when it is empty it is replaced by the current DateTime tick count as a
		/// string.
		/// </summary>
		private string auftragID   = "";
		/// <summary>
		/// Base folder that sent documents are moved into. checkVerzeichnisVorhanden uses it to
		/// keep the chosen folder from being that move target or a parent of it.
		/// </summary>
		private String moveQuellPfad = "";
		/// <summary>
		/// Static, so the folder browser opens at the last picked or edited folder even in a new
		/// instance of the dialog.
		/// </summary>
		private static String saveLastDir    = "";
		/// <summary>
		/// Folder of the row being edited, or "" in add mode. The duplicate check skips an entry
		/// equal to it, so an existing row can be saved again without choosing a new folder.
		/// </summary>
		private static String saveStarterDir = "";

		private IIBWWS ibwClient = null;
		private ILogging log = null;

		private LogBuch logbuch = new LogBuch();
		private IMyComponent myComponent;
		private System.Windows.Forms.Button btnDatenSenden;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnProtokoll;
		/// <summary>
		/// When false, Init hides the client selection button.
		/// </summary>
		private bool m_bUseWebservice = true;
		private System.ComponentModel.Container components = null;
        private System.Windows.Forms.CheckBox chkDMSDokorg;
        private System.Windows.Forms.Label lblMandantenName;
		private System.Windows.Forms.Button btnMdtAuswahl;
		private System.Windows.Forms.Button cmdBelegtypAuswahl;
		private System.Windows.Forms.TextBox txtBelegtypen;
		private System.Windows.Forms.CheckBox chkeRechnung;
        private System.Windows.Forms.CheckBox chkeRechnungStb;
        private ComboBox ModeComboBox;
        private Label label3;
        private static String urspruenglichesDireRechnung;

		/// <summary>
		/// Services are resolved after InitializeComponent. The Http assembly is loaded from the
		/// program directory before IIBWWS is requested. If any step throws, an error box is shown
		/// and the remaining service fields stay null.
		/// </summary>
		public BeraterMandantBearbeiten()
		{
			InitializeComponent();
            
			try
			{
				IMyComponent cmp = (IMyComponent) MyServiceProvider.getInstance().GetService( typeof(IMyComponent) );
				MyServiceProvider.getInstance().LoadDll( cmp.getProgDir(), "TORDEREL.IXVORO.Http.dll" );
				ibwClient = (IIBWWS) MyServiceProvider.getInstance().GetService( typeof(IIBWWS) );
				log = (ILogging) MyServiceProvider.getInstance().GetService( typeof(ILogging) );
			}
			catch (Exception eq)
			{
				MessageSingleton.getInstance().ShowErrorBox(eq.Message +", Klasse: BeraterMandantBearbeiten");
			}
		} //BeraterMandantBearbeiten-constructor
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released here, and only on an explicit Dispose. The base
			// class then frees the window handle.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
				logbuch.Dispose();
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BeraterMandantBearbeiten));
            this.btnVerzAuswahl = new System.Windows.Forms.Button();
            this.lblMandant = new System.Windows.Forms.Label();
            this.lblBerater = new System.Windows.Forms.Label();
            this.txtDirectory = new System.Windows.Forms.TextBox();
            this.btnSchliessen = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnDatenSenden = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.btnProtokoll = new System.Windows.Forms.Button();
            this.chkDMSDokorg = new System.Windows.Forms.CheckBox();
            this.lblMandantenName = new System.Windows.Forms.Label();
            this.btnMdtAuswahl = new System.Windows.Forms.Button();
            this.cmdBelegtypAuswahl = new System.Windows.Forms.Button();
            this.txtBelegtypen = new System.Windows.Forms.TextBox();
            this.chkeRechnung = new System.Windows.Forms.CheckBox();
            this.chkeRechnungStb = new System.Windows.Forms.CheckBox();
            this.ModeComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMandant = new TORDEREL.IXVORO.NumberTextBox();
            this.txtBerater = new TORDEREL.IXVORO.NumberTextBox();
            this.SuspendLayout();
            // 
            // btnVerzAuswahl
            // 
            this.btnVerzAuswahl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVerzAuswahl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnVerzAuswahl.Image = ((System.Drawing.Image)(resources.GetObject("btnVerzAuswahl.Image")));
            this.btnVerzAuswahl.Location = new System.Drawing.Point(892, 72);
            this.btnVerzAuswahl.Name = "btnVerzAuswahl";
            this.btnVerzAuswahl.Size = new System.Drawing.Size(24, 24);
            this.btnVerzAuswahl.TabIndex = 5;
            this.btnVerzAuswahl.Click += new System.EventHandler(this.btnVerzAuswahl_Click);
            // 
            // lblMandant
            // 
            this.lblMandant.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblMandant.Location = new System.Drawing.Point(208, 16);
            this.lblMandant.Name = "lblMandant";
            this.lblMandant.Size = new System.Drawing.Size(64, 20);
            this.lblMandant.TabIndex = 18;
            this.lblMandant.Text = "Mandant:";
            // 
            // lblBerater
            // 
            this.lblBerater.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblBerater.Location = new System.Drawing.Point(8, 13);
            this.lblBerater.Name = "lblBerater";
            this.lblBerater.Size = new System.Drawing.Size(64, 20);
            this.lblBerater.TabIndex = 17;
            this.lblBerater.Text = "Berater:";
            // 
            // txtDirectory
            // 
            this.txtDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDirectory.BackColor = System.Drawing.SystemColors.Window;
            this.txtDirectory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtDirectory.Location = new System.Drawing.Point(92, 72);
            this.txtDirectory.Multiline = true;
            this.txtDirectory.Name = "txtDirectory";
            this.txtDirectory.Size = new System.Drawing.Size(800, 24);
            this.txtDirectory.TabIndex = 4;
            this.txtDirectory.WordWrap = false;
            // 
            // btnSchliessen
            // 
            this.btnSchliessen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSchliessen.Location = new System.Drawing.Point(8, 188);
            this.btnSchliessen.Name = "btnSchliessen";
            this.btnSchliessen.Size = new System.Drawing.Size(96, 23);
            this.btnSchliessen.TabIndex = 7;
            this.btnSchliessen.Text = "&Übernehmen";
            this.btnSchliessen.Click += new System.EventHandler(this.btnSchliessen_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnAbbrechen.Location = new System.Drawing.Point(124, 188);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(92, 23);
            this.btnAbbrechen.TabIndex = 8;
            this.btnAbbrechen.Text = "&Abbrechen";
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 20);
            this.label2.TabIndex = 23;
            this.label2.Text = "Belegtyp:";
            // 
            // btnDatenSenden
            // 
            this.btnDatenSenden.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDatenSenden.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnDatenSenden.Location = new System.Drawing.Point(8, 188);
            this.btnDatenSenden.Name = "btnDatenSenden";
            this.btnDatenSenden.Size = new System.Drawing.Size(112, 23);
            this.btnDatenSenden.TabIndex = 6;
            this.btnDatenSenden.Text = "&Daten senden";
            this.btnDatenSenden.Visible = false;
            this.btnDatenSenden.Click += new System.EventHandler(this.btnDatenSenden_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label1.Location = new System.Drawing.Point(12, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 23);
            this.label1.TabIndex = 25;
            this.label1.Text = "Verzeichnis:";
            // 
            // btnProtokoll
            // 
            this.btnProtokoll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnProtokoll.Location = new System.Drawing.Point(220, 188);
            this.btnProtokoll.Name = "btnProtokoll";
            this.btnProtokoll.Size = new System.Drawing.Size(100, 23);
            this.btnProtokoll.TabIndex = 9;
            this.btnProtokoll.Text = "&Protokoll";
            this.btnProtokoll.Visible = false;
            this.btnProtokoll.Click += new System.EventHandler(this.btnProtokoll_Click);
            // 
            // chkDMSDokorg
            // 
            this.chkDMSDokorg.Location = new System.Drawing.Point(790, 104);
            this.chkDMSDokorg.Name = "chkDMSDokorg";
            this.chkDMSDokorg.Size = new System.Drawing.Size(114, 24);
            this.chkDMSDokorg.TabIndex = 5;
            this.chkDMSDokorg.Text = "Verzeichnis enthält aus TORDEREL DMS, Dokumentenorganisation oder von externen Beleglieferanten exportierte Dokumente";
            this.chkDMSDokorg.CheckedChanged += new System.EventHandler(this.chkDMSDokorg_CheckedChanged);
            // 
            // lblMandantenName
            // 
            this.lblMandantenName.Location = new System.Drawing.Point(368, 12);
            this.lblMandantenName.Name = "lblMandantenName";
            this.lblMandantenName.Size = new System.Drawing.Size(548, 23);
            this.lblMandantenName.TabIndex = 26;
            // 
            // btnMdtAuswahl
            // 
            this.btnMdtAuswahl.Image = ((System.Drawing.Image)(resources.GetObject("btnMdtAuswahl.Image")));
            this.btnMdtAuswahl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnMdtAuswahl.Location = new System.Drawing.Point(336, 12);
            this.btnMdtAuswahl.Name = "btnMdtAuswahl";
            this.btnMdtAuswahl.Size = new System.Drawing.Size(22, 22);
            this.btnMdtAuswahl.TabIndex = 48;
            this.btnMdtAuswahl.Click += new System.EventHandler(this.btnMdtAuswahl_Click);
            // 
            // cmdBelegtypAuswahl
            // 
            this.cmdBelegtypAuswahl.Image = ((System.Drawing.Image)(resources.GetObject("cmdBelegtypAuswahl.Image")));
            this.cmdBelegtypAuswahl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdBelegtypAuswahl.Location = new System.Drawing.Point(336, 44);
            this.cmdBelegtypAuswahl.Name = "cmdBelegtypAuswahl";
            this.cmdBelegtypAuswahl.Size = new System.Drawing.Size(22, 22);
            this.cmdBelegtypAuswahl.TabIndex = 80;
            this.cmdBelegtypAuswahl.Click += new System.EventHandler(this.cmdBelegtypAuswahl_Click);
            // 
            // txtBelegtypen
            // 
            this.txtBelegtypen.Location = new System.Drawing.Point(92, 44);
            this.txtBelegtypen.Name = "txtBelegtypen";
            this.txtBelegtypen.ReadOnly = true;
            this.txtBelegtypen.Size = new System.Drawing.Size(240, 22);
            this.txtBelegtypen.TabIndex = 79;
            // 
            // chkeRechnung
            // 
            this.chkeRechnung.Location = new System.Drawing.Point(790, 129);
            this.chkeRechnung.Name = "chkeRechnung";
            this.chkeRechnung.Size = new System.Drawing.Size(114, 24);
            this.chkeRechnung.TabIndex = 81;
            this.chkeRechnung.Text = "Verzeichnis enthält Dokumente zur elektronischen Signaturprüfung bzw. Signaturerst" +
    "ellung";
            this.chkeRechnung.CheckedChanged += new System.EventHandler(this.chkeRechnung_CheckedChanged);
            // 
            // chkeRechnungStb
            // 
            this.chkeRechnungStb.Location = new System.Drawing.Point(790, 153);
            this.chkeRechnungStb.Name = "chkeRechnungStb";
            this.chkeRechnungStb.Size = new System.Drawing.Size(114, 24);
            this.chkeRechnungStb.TabIndex = 82;
            this.chkeRechnungStb.Text = "Verzeichnis enthält Dokumente zur elektronischen Signaturerstellung für Steuerberaterbelege";
            this.chkeRechnungStb.CheckedChanged += new System.EventHandler(this.chkeRechnungStb_CheckedChanged);
            // 
            // ModeComboBox
            // 
            this.ModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ModeComboBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.ModeComboBox.Location = new System.Drawing.Point(15, 139);
            this.ModeComboBox.Name = "ModeComboBox";
            this.ModeComboBox.Size = new System.Drawing.Size(350, 24);
            this.ModeComboBox.TabIndex = 83;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label3.Location = new System.Drawing.Point(12, 116);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 20);
            this.label3.TabIndex = 84;
            this.label3.Text = "Verzeichnistyp:";
            // 
            // txtMandant
            // 
            this.txtMandant.AcceptsTab = true;
            this.txtMandant.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtMandant.InputType = TORDEREL.IXVORO.NumberTextBox.InputTypeEnum.Double;
            this.txtMandant.Location = new System.Drawing.Point(288, 12);
            this.txtMandant.MaxLength = 5;
            this.txtMandant.Name = "txtMandant";
            this.txtMandant.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMandant.Size = new System.Drawing.Size(44, 22);
            this.txtMandant.TabIndex = 2;
            this.txtMandant.TextChanged += new System.EventHandler(this.txtMandant_TextChanged);
            this.txtMandant.InvalidInput += new TORDEREL.IXVORO.NumberTextBox.InvalidInputHandler(this.txtMandant_InvalidInput);
            this.txtMandant.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMandant_KeyPress);
            // 
            // txtBerater
            // 
            this.txtBerater.AcceptsTab = true;
            this.txtBerater.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txtBerater.InputType = TORDEREL.IXVORO.NumberTextBox.InputTypeEnum.Double;
            this.txtBerater.Location = new System.Drawing.Point(92, 12);
            this.txtBerater.MaxLength = 7;
            this.txtBerater.Name = "txtBerater";
            this.txtBerater.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBerater.Size = new System.Drawing.Size(56, 22);
            this.txtBerater.TabIndex = 1;
            this.txtBerater.TextChanged += new System.EventHandler(this.txtBerater_TextChanged);
            this.txtBerater.InvalidInput += new TORDEREL.IXVORO.NumberTextBox.InvalidInputHandler(this.txtBerater_InvalidInput);
            this.txtBerater.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBerater_KeyPress);
            // 
            // BeraterMandantBearbeiten
            // 
            this.AcceptButton = this.btnDatenSenden;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.CancelButton = this.btnAbbrechen;
            this.ClientSize = new System.Drawing.Size(922, 216);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ModeComboBox);
            this.Controls.Add(this.chkeRechnungStb);
            this.Controls.Add(this.chkeRechnung);
            this.Controls.Add(this.cmdBelegtypAuswahl);
            this.Controls.Add(this.txtBelegtypen);
            this.Controls.Add(this.txtDirectory);
            this.Controls.Add(this.txtMandant);
            this.Controls.Add(this.txtBerater);
            this.Controls.Add(this.btnMdtAuswahl);
            this.Controls.Add(this.lblMandantenName);
            this.Controls.Add(this.chkDMSDokorg);
            this.Controls.Add(this.btnProtokoll);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnDatenSenden);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnSchliessen);
            this.Controls.Add(this.btnVerzAuswahl);
            this.Controls.Add(this.lblMandant);
            this.Controls.Add(this.lblBerater);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BeraterMandantBearbeiten";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Verzeichnis hinzufügen";
            this.ResumeLayout(false);
            this.PerformLayout();

		} //InitializeComponent


		/// <summary>
		/// für den Upload der Mandantenlisten sind diese an einer zentralen Stelle zu löschen
		/// </summary>
		private void deleteMandantenlisten()
		{
			// Fixed data folder below the roaming application data folder. If the folder does not
			// exist, GetFiles throws, and this method does not catch that.
			string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\TORDEREL\\DATEN\\Belegtransfer\\DATA\\";
			DirectoryInfo dir = new DirectoryInfo(path);
			foreach(FileInfo file in dir.GetFiles())
			{
				// Only .xml files with "_bmListe2" somewhere in the full path are deleted. The
				// extension comparison is case-sensitive, so ".XML" files are kept.
				if (file.Extension == ".xml" && file.FullName.Contains("_bmListe2")) 
				{
					System.IO.File.Delete(file.FullName);
				}
			}
		}

		#region Button-Events
		
		/// <summary>
		/// Validates the fields first. It then adds or edits depending on whether Init received a
		/// row, and closes only when that step returned true, so the user can correct the input.
		/// </summary>
		private void btnSchliessen_Click(object sender, System.EventArgs e)
		{
			if (CheckEingabefelder() == false) 
				return;
			bool ok = true;
			if (item == null) ok = Hinzufuegen();
			else ok = Aendern();
			if (ok) Close();
		}

		private void btnVerzAuswahl_Click(object sender, System.EventArgs e)
		{
			// The browser starts at the folder already typed. When the field is empty it starts at
			// the static last folder, so a fresh dialog reopens where the user last was.
			folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.Desktop;
			if (txtDirectory.Text.Length == 0)
				folderBrowserDialog1.SelectedPath = saveLastDir;
			else folderBrowserDialog1.SelectedPath = txtDirectory.Text;
			folderBrowserDialog1.ShowNewFolderButton = true;
			DialogResult rueckgabe = folderBrowserDialog1.ShowDialog(this);
			if (rueckgabe == DialogResult.OK)
			{
				txtDirectory.Text = folderBrowserDialog1.SelectedPath;
				// Only a confirmed choice updates the shared last folder. Cancel leaves both the
				// text box and saveLastDir unchanged.
				saveLastDir = txtDirectory.Text;
				
			}
		} //btnVerzAuswahl_Click

		private void btnAbbrechen_Click(object sender, System.EventArgs e)
		{
			Close();
		}

        /// <summary>
        /// Switches the dialog into send mode for one folder and returns false, with a message,
        /// when the path is not an existing directory, for example when a single file was selected.
        /// </summary>
        public bool InitVerzeichnisUpload(String verzeichnis)
        {
            isChanged = false;

            //Pruefen ob der Start-Pfad ein Ordner sein kann -  z.B C /I oder so
            DirectoryInfo fileInfo = new DirectoryInfo(verzeichnis);
            if (!fileInfo.Exists)
            {
                MessageSingleton.getInstance().ShowErrorBox("Sie können nur komplette Verzeichnisse in die Belegverwaltung online übernehmen. Bitte markieren Sie ein Verzeichnis damit alle relevanten Belege übernommen werden!");
                return false;
            }

            btnProtokoll.Visible = true;
            btnDatenSenden.Visible = true;
            btnAbbrechen.Text = "Beenden";
            this.Text = "Alle Belege des Verzeichnisses übertragen";
            //bestinitars mit defaults fuellen
            setDefaultBelegtyp();
            // The numbers are restored before the document type here. Their TextChanged reset of
            // the type runs before the saved type is written back, so the saved type survives.
            ReadEingabefelder();
            // The caller's folder always wins over the folder stored in the settings file. The
            // adviser, client, document type and job id come from the last saved entry.
            txtDirectory.Text = verzeichnis;
            // The log button is enabled only if a logbook already exists for this adviser, client
            // and job id.
            if (logbuch.isVorhanden(txtBerater.Text, txtMandant.Text, auftragID))
            {
                btnProtokoll.Enabled = true;
            }
            else
            {
                btnProtokoll.Enabled = false;
            }
            return true;
        }

        /// <summary>
        /// Prepares add mode when lvi is null and edit mode otherwise. It stores the ListView so
        /// that later checks and additions work on the caller's list. All three content checkboxes
        /// are hidden here, but their Checked state is still set and is still read by the document
        /// type selection.
        /// </summary>
        public void Init(System.Windows.Forms.ListView listView, System.Windows.Forms.ListViewItem lvi, String movePfad, bool useWebService)
        {
            chkeRechnungStb.Visible    = false;
            chkDMSDokorg.Visible       = false;
            chkeRechnung.Visible       = false;
            isChanged = false;


            m_bUseWebservice = useWebService;
            moveQuellPfad = movePfad;
            listView1 = listView;
            item = lvi;

            if (m_bUseWebservice == false)
            {
                btnMdtAuswahl.Visible = false;
            }

            if (lvi != null)
            {
                // The combo box is rebuilt on each call, so opening an edit twice does not
                // duplicate the entries.
                ModeComboBox.Items.Clear();
                this.Text = "Verzeichnis ändern";
                // The numbers are filled before the document type, because each number change
                // resets txtBelegtypen through checkLeavingBM.
                txtBerater.Text = item.SubItems[Constanten.INDEX_BERATER].Text;
                txtMandant.Text = item.SubItems[Constanten.INDEX_MANDANT].Text;
                // The edited folder becomes both the browser start folder and the folder that the
                // duplicate check ignores.
                saveStarterDir = saveLastDir = txtDirectory.Text = item.SubItems[Constanten.INDEX_VERZEICHNIS].Text;
                urspruenglichesDireRechnung = item.SubItems[Constanten.INDEX_VERZEICHNIS].Text;
                txtBelegtypen.Text = item.SubItems[Constanten.INDEX_KATEGORIE].Text;
                // Older rows may have fewer columns. The job id is read only when that column
                // exists, and a fresh tick-based id is used otherwise.
                if (item.SubItems.Count > Constanten.INDEX_AUFTRAG)
                    auftragID = item.SubItems[Constanten.INDEX_AUFTRAG].Text;
                if (auftragID.Equals(""))
                    auftragID = System.DateTime.Now.Ticks.ToString();

                string jobverarbeitungvorNeuXML = item.SubItems[Constanten.INDEX_JOB_VER_DET].Text;
                // The stored mode text is turned into a mode number. Each block below builds the
                // list of modes that may be chosen from that mode and selects the current one.
                int jobverarbeitungvorNeu = Constanten.bOFLJobXmlDet(item.SubItems[Constanten.INDEX_JOB_VER_DET].Text);

                // Plain mode and DMS mode offer only the two base entries, so the electronic
                // invoice modes cannot be chosen from here.
                if (jobverarbeitungvorNeu == 0 )
                {
                    chkeRechnung.Enabled = false;
                    chkeRechnungStb.Enabled = false;
                    chkDMSDokorg.Checked = false;
                    ModeComboBox.Items.Add(Constanten.strOFLJobXmlDet(0));
                    ModeComboBox.Items.Add(Constanten.strOFLJobXmlDet(Constanten.JOBXML_RDS_DMS));
                    ModeComboBox.SelectedIndex = 0;
                }
                if (jobverarbeitungvorNeu == Constanten.JOBXML_RDS_DMS)
                {
                    chkeRechnung.Enabled = false;
                    chkeRechnungStb.Enabled = false;
                    chkDMSDokorg.Checked = true;
                    ModeComboBox.Items.Add(Constanten.strOFLJobXmlDet(0));
                    ModeComboBox.Items.Add(Constanten.strOFLJobXmlDet(Constanten.JOBXML_RDS_DMS));
                    ModeComboBox.SelectedIndex = 1;
                }
                
                // This branch only sets the checkbox state and adds no entries to the combo box.
                if (jobverarbeitungvorNeu == Constanten.JOBXML_ERECHNUNG)
                {
                    chkeRechnung.Enabled = true;
                    chkeRechnungStb.Enabled = false;
                    chkDMSDokorg.Checked = false;
                }

                // Incoming invoice check mode offers the base entries plus its own entry, and
                // selects index 2, the entry just added.
                if (jobverarbeitungvorNeu == Constanten.ERECHNUNG_RE_SIG_PRUEF)
                {
                    chkeRechnung.Enabled = true;
                    chkeRechnungStb.Enabled = false;
                    chkDMSDokorg.Checked = false;

                    chkeRechnung.Checked = true;

                    ModeComboBox.Items.Add(Constanten.strOFLJobXmlDet(0));
                    ModeComboBox.Items.Add(Constanten.strOFLJobXmlDet(Constanten.JOBXML_RDS_DMS));
                    ModeComboBox.Items.Add(Constanten.strOFLJobXmlDet(Constanten.ERECHNUNG_RE_SIG_PRUEF));
                    ModeComboBox.SelectedIndex = 2;
                }
                // Outgoing invoice modes list the check entry only while
                // FileUtilities.readRASigPruefeRechActive is true. For that reason the selection
                // is set by item text rather than by index, since the index would shift.
                if (jobverarbeitungvorNeu == Constanten.ERECHNUNG_RA_SIG_PRUEF)
                {
                    chkeRechnung.Enabled = true;
                    chkeRechnungStb.Enabled = false;
                    chkDMSDokorg.Checked = false;

                    chkeRechnung.Checked = true;
                    ModeComboBox.Items.Add(Constanten.strOFLJobXmlDet(0));
                    ModeComboBox.Items.Add(Constanten.strOFLJobXmlDet(Constanten.JOBXML_RDS_DMS));

                    if(FileUtilities.readRASigPruefeRechActive())
                        ModeComboBox.Items.Add(Constanten.strOFLJobXmlDet(Constanten.ERECHNUNG_RA_SIG_PRUEF));

                    ModeComboBox.Items.Add(Constanten.strOFLJobXmlDet(Constanten.ERECHNUNG_RA_SIG_ERST));
                    ModeComboBox.SelectedItem = Constanten.strOFLJobXmlDet(Constanten.ERECHNUNG_RA_SIG_PRUEF);
                }
                if (jobverarbeitungvorNeu == Constanten.ERECHNUNG_RA_SIG_ERST)
                {
                    chkeRechnung.Enabled = true;
                    chkeRechnungStb.Enabled = true;
                    chkDMSDokorg.Checked = false;
                    chkeRechnung.Checked = true;
                    chkeRechnungStb.Checked = false;
                    ModeComboBox.Items.Add(Constanten.strOFLJobXmlDet(0));
                    ModeComboBox.Items.Add(Constanten.strOFLJobXmlDet(Constanten.JOBXML_RDS_DMS));

                    if(FileUtilities.readRASigPruefeRechActive())
                        ModeComboBox.Items.Add(Constanten.strOFLJobXmlDet(Constanten.ERECHNUNG_RA_SIG_PRUEF));

                    ModeComboBox.Items.Add(Constanten.strOFLJobXmlDet(Constanten.ERECHNUNG_RA_SIG_ERST));
                    ModeComboBox.SelectedItem = Constanten.strOFLJobXmlDet(Constanten.ERECHNUNG_RA_SIG_ERST);
                }
                // The tax adviser signing mode lists all five entries without the
                // readRASigPruefeRechActive condition, and index 4 is the last one added, its own
                // entry.
                if (jobverarbeitungvorNeu == Constanten.ERECHNUNG_RA_SIG_ERST_STB)
                {
                    chkeRechnung.Checked = false;
                    chkeRechnungStb.Checked = true;
                    chkDMSDokorg.Checked = false;
                    ModeComboBox.Items.Add(Constanten.strOFLJobXmlDet(0));
                    ModeComboBox.Items.Add(Constanten.strOFLJobXmlDet(Constanten.JOBXML_RDS_DMS));
                    ModeComboBox.Items.Add(Constanten.strOFLJobXmlDet(Constanten.ERECHNUNG_RA_SIG_PRUEF));
                    ModeComboBox.Items.Add(Constanten.strOFLJobXmlDet(Constanten.ERECHNUNG_RA_SIG_ERST));
                    ModeComboBox.Items.Add(Constanten.strOFLJobXmlDet(Constanten.ERECHNUNG_RA_SIG_ERST_STB));
                    ModeComboBox.SelectedIndex = 4;
                }
            } //if (lvi != null)
            else
            {
                // In add mode no folder is being edited, so every folder already in the list
                // counts as taken.
                saveStarterDir = "";
                setDefaultBelegtyp();
            }
        } //Init

		
		/// <summary> Prueft ob das Verzeichnis passt </summary>
		/// <returns> true wenn verzeichnis nicht passt; sonst false </returns>
		private bool checkVerzeichnisVorhanden()
		{
			try
			{
				txtDirectory.Text = FileUtilities.Trim(txtDirectory.Text);
				if (txtDirectory.Text.Length == 0) 
				{
					MessageSingleton.getInstance().ShowErrorBox("Bitte ein gültiges Verzeichnis angeben!");
					return true;
				}

				// Paths of 150 characters or more are refused. A path of 149 characters passes,
				// and one of 150 characters does not.
				if (txtDirectory.Text.Length >= 150) 
				{
					MessageSingleton.getInstance().ShowErrorBox("Das Verzeichnis ist zu lang! Für die Sicherung der Ablagestruktur darf der Pfad maximal 150 Zeichen lang sein.");
					return true;
				}

				// Compares in upper case, so any casing of this product data folder below the root
				// is refused.
				if (txtDirectory.Text.ToUpper().IndexOf("TORDEREL\\DATEN\\DOKORG") > 0) 
				{
					MessageSingleton.getInstance().ShowErrorBox("Das Verzeichnis: "+txtDirectory.Text+" enthält Daten aus einem anderen TORDEREL-Produkt. Aus Sicherheitsgründen kann das Verzeichnis nicht ausgewählt werden. Bitte wählen Sie ein anderes Verzeichnis aus!");
					return true;
				}
				string lstItemVerzeichnis;
				// Every existing row is compared with the chosen folder. With an empty list the
				// loop is skipped and the folder is accepted.
				foreach (ListViewItem lstItem in listView1.Items)
				{
					// Row folders are compared in upper case, so "C:\Belege" and "c:\belege" count
					// as the same folder.
					lstItemVerzeichnis = lstItem.SubItems[Constanten.INDEX_VERZEICHNIS].Text!=null?lstItem.SubItems[Constanten.INDEX_VERZEICHNIS].Text.ToUpper():"";
					try
					{
						// A folder equal to an existing row is refused unless it is the folder of
						// the row being edited.
						if (lstItemVerzeichnis.Equals(txtDirectory.Text.ToUpper()) && 
							!saveStarterDir.ToUpper().Equals(txtDirectory.Text.ToUpper()))
						{
							MessageSingleton.getInstance().ShowErrorBox("Das Verzeichnis wurde bereits zugeordnet. Bitte wählen Sie ein anderes Verzeichnis aus!");
							return true;
						}
						else if (chkDMSDokorg.Checked) 
						{
							// Takes the last path segment. For "C:\Export\Thumb" the index is 9
							// and the segment is "Thumb", which is refused. The comparison is
							// case-sensitive.
							int indexDMSDokorg = txtDirectory.Text.ToUpper().LastIndexOf('\\');
							if (indexDMSDokorg > 0 && indexDMSDokorg < txtDirectory.Text.Length)
							{
								String sDMSDokorg = txtDirectory.Text.Substring(indexDMSDokorg + 1);
								if (sDMSDokorg.Equals("Thumb"))
								{
									MessageSingleton.getInstance().ShowErrorBox("Das Verzeichnis \"Thumb\" darf nicht ausgewählt werden!");
									return true;
								}
							}

							// The edited row's own old folder is skipped, so changing a folder to
							// a subfolder of itself is not refused.
							if(!lstItemVerzeichnis.Equals(saveStarterDir.ToUpper()))
							{
								// Refuses the folder when another row already holds a parent
								// folder of it, and the next check refuses it when another row
								// holds one of its subfolders. Overlapping folders would otherwise
								// be sent twice.
								if (FileUtilities.IsSubDir(lstItemVerzeichnis.ToUpper(), txtDirectory.Text) == true)
								{
									MessageSingleton.getInstance().ShowErrorBox("Das Verzeichnis kann nicht verwendet werden, da ein übergeordnetes Verzeichnis bereits zugeordnet wurde. Bitte wählen Sie ein anderes Verzeichnis aus!");
									return true;
								}
								if (FileUtilities.IsSubDir(txtDirectory.Text, lstItemVerzeichnis.ToUpper()) == true)
								{
									MessageSingleton.getInstance().ShowErrorBox("Das Verzeichnis kann nicht verwendet werden, da ein Unterverzeichnis bereits zugeordnet wurde. Bitte wählen Sie ein anderes Verzeichnis aus!");
									return true;
								}
							}

							if (moveQuellPfad != null && !"".Equals(moveQuellPfad))
							{
								// Builds the folder that sent documents are moved to. For a move
								// path "C:\Ziel", adviser 1234, client 5 and type "ohne Belegtyp",
								// it is "C:\Ziel\1234_5_ohneBelegtyp". Choosing that folder, or
								// "C:\Ziel", is refused, because moved documents would land back
								// inside the watched folder.
								string Directory_Kompl = moveQuellPfad+"\\"+txtBerater.Text+"_"+txtMandant.Text+"_"+txtBelegtypen.Text.Replace(" ","");
								if (txtDirectory.Text.ToUpper().Equals(Directory_Kompl.ToUpper()))
								{
									MessageSingleton.getInstance().ShowErrorBox("Nach dem Senden werden die übertragenen Belege in dieses Verzeichnis verschoben. Das ist nicht zulässig.\nBitte wählen Sie ein anderes Verzeichnis aus!");
									return true;
								}
								else if (Directory_Kompl.ToUpper().StartsWith(txtDirectory.Text.ToUpper()))
								{
									MessageSingleton.getInstance().ShowErrorBox("Nach dem Senden werden die übertragenen Belege in ein Unterverzeichnis des ausgewählten Verzeichnisses verschoben. Das ist nicht zulässig.\nBitte wählen Sie ein anderes Verzeichnis!");
									return true;
								}
							}
						}
						else if (lstItemVerzeichnis.Equals(txtDirectory.Text.ToUpper()) && 
							!saveStarterDir.ToUpper().Equals(txtDirectory.Text.ToUpper()))
						{
							MessageSingleton.getInstance().ShowErrorBox("Das Verzeichnis wurde bereits zugeordnet. Bitte wählen Sie ein anderes Verzeichnis aus!");
							return true;
						}
					}
					catch (Exception es)
					{
						MessageSingleton.getInstance().ShowErrorBox("Das Verzeichnis konnte nicht angelegt werden! Fehler: "+es+", txtDirectory.Text: "+txtDirectory.Text+", moveQuellPfad: "+moveQuellPfad+", lstItem.SubItems[INDEX_VERZEICHNIS].Text: "+lstItemVerzeichnis);
						return true;
					}
				}//foreach (ListViewItem lstItem in listView1.Items)

				// Reached only when no row caused a refusal.
				return false;
			}
			catch (Exception e)
			{
				MessageSingleton.getInstance().ShowErrorBox("Das Verzeichnis kann nicht übernommen werden! Fehler: "+e);
				return true;
			}
		} //checkVerzeichnisVorhanden

		/// <summary>
		/// Runs the folder checks, then overwrites the edited ListViewItem in place. The caller
		/// sees the change through isChanged.
		/// </summary>
		private bool Aendern()
		{
			if (checkVerzeichnisVorhanden()) return false;

			if (!item.SubItems[Constanten.INDEX_BERATER].Text.Equals(txtBerater.Text)
				|| !item.SubItems[Constanten.INDEX_MANDANT].Text.Equals(txtMandant.Text))
			{
				// Logbuch loeschen
				LogBuch mylogbuch = new LogBuch();
				mylogbuch.DeleteLogbuch(item.SubItems[Constanten.INDEX_BERATER].Text, item.SubItems[Constanten.INDEX_MANDANT].Text, item.SubItems[Constanten.INDEX_AUFTRAG].Text);
			}

			item.SubItems[Constanten.INDEX_BERATER].Text       = txtBerater.Text;
			item.SubItems[Constanten.INDEX_MANDANT].Text       = txtMandant.Text;
			item.SubItems[Constanten.INDEX_VERZEICHNIS].Text   = txtDirectory.Text;
			// The chosen mode text is stored first, and the blocks below derive the processing
			// column from it. The DMS mode maps to strOFLJobXml(1), any mode whose text contains
			// "eRechnung" maps to strOFLJobXml(2), and everything else, also no selection (the
			// stored mode is not offered), is reset to the plain mode text and strOFLJobXml(0).
			item.SubItems[Constanten.INDEX_JOB_VER_DET].Text   = ModeComboBox.Text;

            if (ModeComboBox.Text.Equals(Constanten.strOFLJobXmlDet(Constanten.JOBXML_RDS_DMS)))
            {
                item.SubItems[Constanten.INDEX_JOB_VERARBEITUNG].Text = Constanten.strOFLJobXml(1);
            }
            else if (ModeComboBox.Text.Contains("eRechnung")) 
            {
                item.SubItems[Constanten.INDEX_JOB_VERARBEITUNG].Text = Constanten.strOFLJobXml(2);
            }
            else
            {
                String voreinstellung = Constanten.strOFLJobXmlDet(0);
                item.SubItems[Constanten.INDEX_JOB_VER_DET].Text = voreinstellung;
                item.SubItems[Constanten.INDEX_JOB_VERARBEITUNG].Text 
                    = Constanten.strOFLJobXml(0);
                item.SubItems[Constanten.INDEX_VERZEICHNIS].Text   = txtDirectory.Text;
            }

            item.SubItems[Constanten.INDEX_KATEGORIE].Text     = txtBelegtypen.Text;
            // The job id column is written only when the row has it, matching how Init read it.
            if (item.SubItems.Count > Constanten.INDEX_AUFTRAG)
                item.SubItems[Constanten.INDEX_AUFTRAG].Text   = auftragID;

			isChanged = true;
			return true;
		} //Aendern

		/// <summary>
		/// Appends a new checked row with the columns of Constanten.INDEX_*: a blank column,
		/// adviser, client, the processing mode, folder, document type, a DateTime tick count used
		/// as the job id, the processing mode again and a blank status. The mode follows only the
		/// DMS checkbox, so a new row is either plain or DMS.
		/// </summary>
		private bool Hinzufuegen()
		{
			if (checkVerzeichnisVorhanden()) return false;

            string job_verarbeitung_vorbereitung = !chkDMSDokorg.Checked ? Constanten.strOFLJobXml(0) : Constanten.strOFLJobXml(1);

            string[] newItem = { " ", txtBerater.Text, txtMandant.Text, job_verarbeitung_vorbereitung, txtDirectory.Text, txtBelegtypen.Text, Convert.ToString(System.DateTime.Now.Ticks), job_verarbeitung_vorbereitung, " " };
			ListViewItem item = new ListViewItem(newItem);			
			listView1.Items.Add(item);
			item.Checked = true;
			isChanged = true;
			return true;
		} //private void Hinzufuegen()

		private bool CheckEingabefelder()
		{
			// The field checks run in a fixed order: an empty folder first, then the location
			// check, then existence, and then checkBM for the numbers. The first failure ends the
			// check and returns false.
			if (txtDirectory.Text.Length == 0 || txtDirectory.Text.Equals(""))
			{
				MessageSingleton.getInstance().ShowErrorBox("Bitte wählen Sie zuerst ein Verzeichnis aus!");
				return false;
			}

			string eigenedateien = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			// A folder outside the user's Documents folder triggers a confirmation. The test is a
			// case-insensitive substring test on the path. Only a Cancel result stops the save,
			// and any other result is logged and continues.
			if(txtDirectory.Text.ToUpper().Contains(eigenedateien.ToUpper()) == false) 
			{
				DialogResult d = MessageSingleton.getInstance().ShowYesNoAbfrageBox(Constanten.MESSAGE_ID_HINWEIS_SICHERER_PFAD, this, 
					"Sie haben einen Datenfpad in einem nicht geschützten Bereich gewählt, aus Sicherheitsgründen sollten Sie einen Pfad im geschützten Bereich auswählen.\nDer geschützte Bereich befindet sich in den Eigenen Dateien: "+System.Environment.GetFolderPath(Environment.SpecialFolder.Personal)+"\nMöchten Sie dennoch diesen Pfad benutzen?", false, true);
				if (d == System.Windows.Forms.DialogResult.Cancel) 
				{
					log.Log( LevTypes.DEBUG1, "Pfad außerhalb der Eigenen Dateien: Anwender hat die Meldung mit NEIN bestätigt und den Pfad nicht übernommen.");
					return false;
				}
				log.Log( LevTypes.DEBUG1, "Pfad außerhalb der Eigenen Dateien: Anwender hat die Meldung bestätigt oder der Pfad wurde nach DialogTimeout übernommen.");
			}

			try
			{
				// A folder that does not exist, or whose path makes DirectoryInfo throw, is
				// refused, and the field is cleared so the user has to pick again.
				DirectoryInfo d = new DirectoryInfo(txtDirectory.Text);
				if (d.Exists == false)
				{
					MessageSingleton.getInstance().ShowErrorBox("Auf das Verzeichnis: "+txtDirectory.Text+" kann nicht zugegriffen werden.\nBitte wählen Sie ein vorhandenes Verzeichnis aus!");
					txtDirectory.Text = "";
					return false;
				}
			}
			catch( Exception )
			{
				MessageSingleton.getInstance().ShowErrorBox("Auf das Verzeichnis: " + txtDirectory.Text +" kann nicht zugegriffen werden.\nBitte wählen Sie ein vorhandenes Verzeichnis aus!");
				txtDirectory.Text = "";
				return false;
			}
			

			return checkBM();
		} //CheckEingabefelder

		/// <summary>
		/// Both numbers must be present and must parse as int. The box limits of 7 and 5 digits
		/// keep valid input within range. On failure the focus goes to the faulty field.
		/// </summary>
		private bool checkBM()
		{
			if (txtBerater.Text.Length == 0 || txtBerater.Text.Equals(""))
			{
				MessageSingleton.getInstance().ShowErrorBox("Bitte geben Sie zuerst die Beraternummer ein!");
				txtBerater.Focus();
				return false;
			}
			if (txtMandant.Text.Length == 0 || txtMandant.Text.Equals(""))
			{
				MessageSingleton.getInstance().ShowErrorBox("Bitte geben Sie zuerst die Mandantennummer ein!");
				txtMandant.Focus();
				return false;
			}

			try
			{
				int.Parse(txtBerater.Text);
			}
			catch( Exception )
			{
				MessageSingleton.getInstance().ShowErrorBox("Die Beraternummer ist nicht nummerisch!");
				txtBerater.Focus();
				return false;
			}
			try
			{
				int.Parse(txtMandant.Text);
			}
			catch( Exception )
			{
				MessageSingleton.getInstance().ShowErrorBox("Die Mandantennummer ist nicht nummerisch!");
				txtMandant.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Validates the input, asks again about a folder outside Documents, and saves the fields.
		/// It then counts the supported files and starts the folder upload through the IUpload
		/// service. An empty folder, or one with only unsupported files, ends with a warning and
		/// sends nothing.
		/// </summary>
		private void btnDatenSenden_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(CheckEingabefelder() == false) return;
				string eigenedateien = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				if(txtDirectory.Text.ToUpper().Contains(eigenedateien.ToUpper()) == false) 
				{
					DialogResult d = MessageSingleton.getInstance().ShowYesNoAbfrageBox(Constanten.MESSAGE_ID_HINWEIS_SICHERER_PFAD, this, 
						"Sie haben einen Datenfpad in einem nicht geschützten Bereich gewählt, aus Sicherheitsgründen sollten Sie einen Pfad im geschützten Bereich auswählen.\nDer geschützte Bereich befindet sich in den Eigenen Dateien: "+System.Environment.GetFolderPath(Environment.SpecialFolder.Personal)+"\nMöchten Sie dennoch diesen Pfad benutzen?", false, true);
					if (d == System.Windows.Forms.DialogResult.Cancel) return;
				}
				// The entry is saved before counting and uploading, so the next
				// InitVerzeichnisUpload shows it even when the upload then fails.
				SaveEingabefelder();

				IMyFileUtils datei = (IMyFileUtils) MyServiceProvider.getInstance().GetService( typeof(IMyFileUtils) );
				// The upload is started only when at least one supported file was found, and the
				// count is passed to it.
				int beleganzahl = datei.countIxvoroFile(txtDirectory.Text, 0 );
				if (beleganzahl <= 0)
				{
					MessageSingleton.getInstance().ShowWarningBox("Das Verzeichnisse: "+txtDirectory.Text+" enthält entweder keine Dateien oder Dateien in einem nicht unterstützten Format!");
					return;
				}
				
				IUpload upload = (IUpload) MyServiceProvider.getInstance().GetService( typeof(IUpload) );
				// When no upload service is registered, the click ends silently after the fields
				// have been saved.
				if (upload != null )
				{
                    // Sends the folder under the current adviser, client, job id and document
                    // type, with the fixed context "CONTEXT-MENUE" and the switch "/d".
                    upload.StartDirUpload("CONTEXT-MENUE", txtDirectory.Text, "/d", txtBerater.Text, txtMandant.Text, auftragID, txtBelegtypen.Text, "", "",0, 0, 0, beleganzahl, false);
                    // the progress window has closed with the upload: its protocol can be shown
                    btnProtokoll.Enabled = logbuch.isVorhanden(txtBerater.Text, txtMandant.Text, auftragID);
				}
			}
			catch (Exception eq)
			{
				MessageSingleton.getInstance().ShowErrorBox("Fehler beim Senden der Daten!"+eq.Message);
			}
		}

		/// <summary>
		/// Stores the current entry as an AuftragsListeObject in BerMdtVerz.xml, creating a job id
		/// if none exists yet. Errors are only logged, so a failed save never blocks the upload.
		/// </summary>
		private void SaveEingabefelder()
		{
			try 
			{
				AuftragsListeObject bm = new AuftragsListeObject();
				bm.Berater = txtBerater.Text.Trim();
				bm.Mandant = txtMandant.Text.Trim();
				bm.Verzeichnis = txtDirectory.Text.Trim();
				bm.Kategorie = txtBelegtypen.Text;
				// The generated id is also kept in auftragID, so the upload and the logbook use
				// the same id as the saved file.
				if (auftragID == null || "".Equals(auftragID)) auftragID = System.DateTime.Now.Ticks.ToString();
				bm.AuftragsID = auftragID;
				
				ObjectXMLSerializer.Save(bm, GetSettingFile());
			}
			catch(Exception e) 
			{
				log.Log(LevTypes.ERROR, "SaveEingabefelder(): ", e);
			}
		} //SaveEingabefelder

		/// <summary>
		/// Restores the entry written by SaveEingabefelder. The document type is set after the
		/// numbers so that the TextChanged reset does not overwrite it.
		/// </summary>
		private void ReadEingabefelder()
		{
			string WrongFile = null;
			try 
			{
				WrongFile = GetSettingFile();
				if (File.Exists(WrongFile)) 
				{
					AuftragsListeObject bm = new AuftragsListeObject();
					bm = (AuftragsListeObject)ObjectXMLSerializer.Load(bm, WrongFile);
					
					if (bm != null)
					{
						auftragID = bm.AuftragsID;
						txtBerater.Text = bm.Berater;
						txtMandant.Text = bm.Mandant;
						txtDirectory.Text = bm.Verzeichnis;
						txtBelegtypen.Text = bm.Kategorie;
					}

				}
			}
			catch(Exception e) 
			{
				// An unreadable settings file is deleted, so the same error does not repeat the
				// next time the dialog opens.
				log.Log(LevTypes.ERROR, "ReadEingabefelder(): ", e);
				if (WrongFile != null) 
				{
					try 
					{
						File.Delete(WrongFile);
					}
					catch(Exception ex) 
					{
						log.Log(LevTypes.ERROR, "Fehler beim Löschen von: "+WrongFile, ex);
					}
					log.Log(LevTypes.DEBUG1, WrongFile+" wurde gelöscht!");
				}
			}
		} //ReadEingabefelder

		/// <summary>
		/// The settings file lives in the component's log directory, so every instance of the
		/// dialog shares one saved entry.
		/// </summary>
		private string GetSettingFile()
		{
			// Pfad fuer die Einstellungsdatei ermitteln
			IMyComponent cmp = (IMyComponent) MyServiceProvider.getInstance().GetService( typeof(IMyComponent) );

            return System.IO.Path.Combine(cmp.getLogDir(), @"BerMdtVerz.xml");
		} //GetSettingFile

		#endregion
		#region Eingabefeld-Events

		/// <summary>
		/// The Enter key (character 13) selects the whole number, so the next entry replaces it.
		/// </summary>
		private void txtBerater_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == Convert.ToChar(13))
			{
				txtBerater.SelectAll();
			}
		}
		private void txtMandant_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == Convert.ToChar(13))
			{
				txtMandant.SelectAll();
			}
		}

		/// <summary>
		/// Called by the NumberTextBox when a keystroke would make its value invalid. The text it
		/// passes is shown in the message.
		/// </summary>
		private void txtBerater_InvalidInput(string invalidText)
		{
			MessageSingleton.getInstance().ShowErrorBox("Ihre Eingabe würde eine ungültigen Wert ergeben: " + invalidText );
		}

		private void txtMandant_InvalidInput(string invalidText)
		{
			MessageSingleton.getInstance().ShowErrorBox("Ihre Eingabe würde eine ungültigen Wert ergeben: " + invalidText );
		}
		#endregion

		private void btnProtokoll_Click(object sender, System.EventArgs e)
		{
			showProtokoll();
		}

		/// <summary>
		/// Shows the logbook only when one exists for the current adviser, client and job id, and
		/// passes the folder for display. Otherwise it shows a warning naming the two numbers.
		/// </summary>
		private void showProtokoll()
		{
			if (logbuch.isVorhanden(txtBerater.Text, txtMandant.Text, auftragID)) 
			{
				logbuch.ShowLogbuch(txtBerater.Text, txtMandant.Text, auftragID, txtDirectory.Text);
				btnProtokoll.Enabled = true;
			}
			else 
			{
				MessageSingleton.getInstance().ShowWarningBox("Für den Berater: "+txtBerater.Text+", Mandant: "+txtMandant.Text
					+" sind noch keine Protokollinformationen vorhanden!");
			}
		}

		private void txtMandant_TextChanged(object sender, System.EventArgs e)
		{
			checkLeavingBM();
		}

		private void txtBerater_TextChanged(object sender, System.EventArgs e)
		{
			checkLeavingBM();
		}
		/// <summary>
		/// Runs on every change to either number. The document type always falls back to the
		/// default, because types belong to a particular client. The log button is updated only in
		/// send mode, where it is visible.
		/// </summary>
		private void checkLeavingBM() 
		{
			
			// hier muss hart der belegtyp auf ohne belegtyp gesetzt werden. der rest liegt in der verantwortung des aufrufers
			setDefaultBelegtyp();
			
			if (btnProtokoll.Visible==false) return;// im Single-Modus muss man das logbuch ned zeigen

			if (logbuch.isVorhanden(txtBerater.Text, txtMandant.Text, auftragID)) btnProtokoll.Enabled = true;
			else	btnProtokoll.Enabled = false;
		}
		/// <summary>
		/// Re-enables the log button after an upload. A non-zero result shows the log and then
		/// closes the dialog through the cancel handler.
		/// </summary>
		private void uploader_UploadCompleted(string auftragID, int status, int ret ) 
		{
			btnProtokoll.Enabled = true;
			if (ret != 0) 
			{
				showProtokoll();
				this.btnAbbrechen_Click(null, null);
			}

		}

		private void setDefaultBelegtyp() 
		{
            txtBelegtypen.Text = "ohne Belegtyp";
		}

		/// <summary>
		/// Fills the adviser and client from a list chosen in the selection dialog. The list comes
		/// from the cached client list of IMyComponent, and the component is resolved once and kept
		/// in myComponent.
		/// </summary>
		private void btnMdtAuswahl_Click(object sender, System.EventArgs e)
		{
			try		// alles im try-catch, wegen der ES-Fehlermeldung ...
			{
				Cursor.Current = Cursors.WaitCursor;
				//*****************spezial ! NEU für 1.40: mandieren da aus zentralem Cache
				if (myComponent == null) 
				{
					myComponent = (IMyComponent) MyServiceProvider.getInstance().GetService( typeof(IMyComponent) );
				}
				TOBelegMandant[] mdt_array = myComponent.ReadSavedMandantenliste();

				// When no saved list exists, the smartcard id is requested. If that throws, its
				// message is shown. If it succeeds, the user is told that no clients exist online.
				if (mdt_array == null) //wurden ned gespeichert...
				{		// gibts wo fehler ?
					Cursor.Current = Cursors.Default;
					try
					{
						IHttpTransfer http = (IHttpTransfer) MyServiceProvider.getInstance().GetService( typeof(IHttpTransfer) );
						http.getSmartcardID();
					}
					catch( Exception e1 )
					{
						Cursor.Current = Cursors.Default;
						MessageSingleton.getInstance().ShowErrorBox(e1.Message);
						return;
					}
					txtMandant.Focus();
					MessageSingleton.getInstance().ShowErrorBox("In der Belegverwaltung online wurden keine Mandanten angelegt!");
					return;
				}
				IAuswahlDialogs auswahlDialog = (IAuswahlDialogs)MyServiceProvider.getInstance().GetService(typeof(IAuswahlDialogs));
				TOBelegMandant auswahlMdt = auswahlDialog.ShowMdtAuswahl(this, this.txtBerater.Text, this.txtMandant.Text);

				// Cancelling the selection dialog leaves the numbers unchanged. The document type
				// is reset either way, and setting the numbers resets it a second time through
				// TextChanged.
				if (auswahlMdt != null)
				{
					txtBerater.Text = auswahlMdt.bnr.ToString();
					txtMandant.Text = auswahlMdt.mnr.ToString();
					lblMandantenName.Text = auswahlMdt.LName;
				}
				setDefaultBelegtyp();
			}
            catch (Exception eq)
			{
				txtMandant.Focus();
				Cursor.Current = Cursors.Default;
				MessageSingleton.getInstance().ShowErrorBox(eq.Message);
			}
		}

		/// <summary>
		/// Requires valid numbers first, because the document type dialog loads the types for that
		/// adviser and client. With the electronic invoice checkbox ticked, the offered modes then
		/// follow the chosen type.
		/// </summary>
		private void cmdBelegtypAuswahl_Click(object sender, System.EventArgs e)
		{
			try		// alles im try-catch, wegen der ES-Fehlermeldung ...
			{
				if (!checkBM()) return;
				Cursor.Current = Cursors.WaitCursor;
				TORDEREL.IXVORO.frmBelegtypen frmBelegtypen = new frmBelegtypen();
				frmBelegtypen.Init(txtBerater.Text, txtMandant.Text, txtBelegtypen.Text, chkeRechnung.Checked);
				frmBelegtypen.ShowDialog(this);
				if (frmBelegtypen.ok)
				{
                    txtBelegtypen.Text = frmBelegtypen.selectedBelegtyp;
                    if (chkeRechnung.Checked)
                    {
                        // For incoming invoices, the outgoing invoice modes are replaced by the
                        // incoming check mode, which is then selected. This happens only when that
                        // mode is not listed yet.
                        if (txtBelegtypen.Text.Equals("Rechnungseingang"))
                        {
                            if ( !ModeComboBox.Items.Contains(Constanten.strOFLJobXmlDet(Constanten.ERECHNUNG_RE_SIG_PRUEF)))
                            {
                                ModeComboBox.Items.Remove(Constanten.strOFLJobXmlDet(Constanten.ERECHNUNG_RA_SIG_ERST));
                                ModeComboBox.Items.Remove(Constanten.strOFLJobXmlDet(Constanten.ERECHNUNG_RA_SIG_PRUEF));
                                ModeComboBox.Items.Add(Constanten.strOFLJobXmlDet(Constanten.ERECHNUNG_RE_SIG_PRUEF));
                                ModeComboBox.SelectedIndex = ModeComboBox.Items.IndexOf(Constanten.strOFLJobXmlDet(Constanten.ERECHNUNG_RE_SIG_PRUEF));
                            }
                        }
                        else if (txtBelegtypen.Text.Equals("Rechnungsausgang"))
                        {
                            // For outgoing invoices, the incoming check mode is removed and both
                            // outgoing modes are added, with signing selected. This happens when
                            // either outgoing mode is missing.
                            if (!ModeComboBox.Items.Contains(Constanten.strOFLJobXmlDet(Constanten.ERECHNUNG_RA_SIG_ERST)) || !ModeComboBox.Items.Contains(Constanten.strOFLJobXmlDet(Constanten.ERECHNUNG_RA_SIG_PRUEF)))
                            {
                                ModeComboBox.Items.Remove(Constanten.strOFLJobXmlDet(Constanten.ERECHNUNG_RE_SIG_PRUEF));
                                ModeComboBox.Items.Add(Constanten.strOFLJobXmlDet(Constanten.ERECHNUNG_RA_SIG_ERST));
                                ModeComboBox.Items.Add(Constanten.strOFLJobXmlDet(Constanten.ERECHNUNG_RA_SIG_PRUEF));
                                ModeComboBox.SelectedIndex = ModeComboBox.Items.IndexOf(Constanten.strOFLJobXmlDet(Constanten.ERECHNUNG_RA_SIG_ERST));
                            }
                        }
                    }
                }
				frmBelegtypen.Dispose();
			}
			catch (Exception eq)
			{
				Cursor.Current = Cursors.Default;
				MessageSingleton.getInstance().ShowErrorBox(eq.Message);
			}
		} //cmdBelegtypAuswahl_Click

        /// <summary>
        /// Ticking one content checkbox clears the other two. Clearing them raises their handlers
        /// again, but those handlers only act on a tick, so the calls do not loop.
        /// </summary>
        private void chkeRechnung_CheckedChanged(object sender, EventArgs e)
        {
            if (chkeRechnung.Checked)
            {
                chkDMSDokorg.Checked = false;
                chkeRechnungStb.Checked = false;
            }
        }

        private void chkDMSDokorg_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDMSDokorg.Checked)
            {
                chkeRechnung.Checked = false;
                chkeRechnungStb.Checked = false;
            }
        }

        private void chkeRechnungStb_CheckedChanged(object sender, EventArgs e)
        {
            if (chkeRechnungStb.Checked)
            {
                chkeRechnung.Checked = false;
                chkDMSDokorg.Checked = false;
            }
        }
    }
}

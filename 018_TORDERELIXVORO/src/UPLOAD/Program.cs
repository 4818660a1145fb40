/*
 * Settings dialog where the user chooses what happens to transferred source files and edits the
 * proxy, wait time, size threshold and signature check settings. A caller constructs the form,
 * calls init to fill the controls from passed values and stored files, shows it, and afterwards
 * reads isUebernommen and the public controls. Radio and checkbox handlers keep dependent controls
 * visible or enabled in step with the current choice. btnUebernehmen_Click checks the inputs in a
 * fixed order and returns at the first error so the dialog stays open. It writes proxy, scan
 * directory, size and signature settings as it goes and then closes. A right-click on the message
 * reset checkbox round-trips a separate XML settings object through a sub-dialog.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Net;

using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;
using TORDEREL.IXVORO;

namespace TORDEREL.IXVORO.UPLOAD
{
	/// <summary>
	/// Darstellung der Einstellungsdialoge
	/// </summary>
	public class Einstellungen : System.Windows.Forms.Form
	{
		#region Instanzen
		/// <summary>
		/// Its DialogResult is Cancel and it is the form's CancelButton, so Escape also closes the
		/// dialog without setting isUebernommen.
		/// </summary>
		private System.Windows.Forms.Button btnAbbrechen;
		private System.Windows.Forms.Button btnUebernehmen;
		
		// public für den Aufrufer, ob alles schief gegangen ist und Dialog wieder geöffnet werden soll
		public bool isUebernommen = false;

		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblZielVerzeichnis;
		private System.Windows.Forms.Button btnVerzAuswahl;
		/// <summary>
		/// Public so the caller can read the move target back; both doButtonEnabled and
		/// btnUebernehmen_Click empty it when deleting is chosen.
		/// </summary>
		public System.Windows.Forms.TextBox txtQuelldatenDirectory;
		
		// Proxy
		private System.Windows.Forms.GroupBox grpProxy;
		public System.Windows.Forms.TextBox txtUser;
		public System.Windows.Forms.TextBox txtPasswort;
		public System.Windows.Forms.CheckBox chkProxyEinstellungen;
		private System.Windows.Forms.Label lblPasswort;
		private System.Windows.Forms.Label lblUser;
		public System.Windows.Forms.TextBox txtPort;
		public System.Windows.Forms.TextBox txtDomain;
		private System.Windows.Forms.Label lblPort;
		private System.Windows.Forms.Label lblDomain;
		/// <summary>
		/// Days before automatic deletion; the designer limits it to three characters, and
		/// btnUebernehmen_Click rejects empty, non-numeric or negative text.
		/// </summary>
		public System.Windows.Forms.TextBox txtTage;

		public System.Windows.Forms.CheckBox chkDeleteSicherung;
		private System.Windows.Forms.Label lblTage;
		public System.Windows.Forms.RadioButton rdoLoeschen;
		public System.Windows.Forms.RadioButton rdoMove;
		private System.Windows.Forms.GroupBox groupBox2;
		public System.Windows.Forms.CheckBox chkHinweisDefault;
		private System.Windows.Forms.GroupBox groupBox3;
		/// <summary>
		/// Wait time in seconds before the transfer starts; btnUebernehmen_Click only checks that
		/// it is not empty.
		/// </summary>
		public NumberTextBox txtBelegZugangWartezeit;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox4;
		public System.Windows.Forms.CheckBox chkDokumentenkorbAnzeigen;
		public System.Windows.Forms.CheckBox chkDokumentenkorbAnzeigenVerknuepfung;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Read-only until a right-click on label1 unlocks it, and only then is its value saved on
		/// accept.
		/// </summary>
		private System.Windows.Forms.TextBox txtScanDir;
		System.ComponentModel.Container components;

		// MyServiceProvider
		private ILogging log = (ILogging) MyServiceProvider.getInstance().GetService(typeof(ILogging));
		private IMyComponent myComponent = (IMyComponent) MyServiceProvider.getInstance().GetService(typeof(IMyComponent));

		private Button btnScanDirAuswahl;
		/// <summary>
		/// Scan directory as loaded by init, passed as the previous value when an edited directory
		/// is stored.
		/// </summary>
		private string oldScanDir = "";

		/// <summary>
		/// These fields mirror the XML settings object and are used only by ReadEinstellungen and
		/// SaveEinstellungen, not by the dialog's controls.
		/// </summary>
		private string moveQuellPfad = "";
		private int whatToWithQuellFile;
		private int m_iLoeschTag = 0;
		private bool m_bSicherungLoeschen;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox textboxFileSize;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.CheckBox chkRASigPruefActive;
		private bool m_ScanDokumentenkorb = true;
		private bool m_ScanDokumentenkorbVerknuepfung = true;
		/// <summary>
		/// These initial values, and the true flags above, remain when ReadEinstellungen finds no
		/// file, so SaveEinstellungen then writes them.
		/// </summary>
		private int waitWatchingTimeReadOnly = 2;
		private int waitIdleBelegZungang = 3;
		#endregion

		#region Konstruktor/Destruktur
		/// <summary>
		/// Builds the controls only; without a later call to init the designer defaults stay, e.g.
		/// txtTage "0" and textboxFileSize "500".
		/// </summary>
		public Einstellungen()
		{
			InitializeComponent();
		}
		#endregion

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Einstellungen));
			this.btnAbbrechen = new System.Windows.Forms.Button();
			this.btnUebernehmen = new System.Windows.Forms.Button();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rdoMove = new System.Windows.Forms.RadioButton();
			this.rdoLoeschen = new System.Windows.Forms.RadioButton();
			this.lblTage = new System.Windows.Forms.Label();
			this.chkDeleteSicherung = new System.Windows.Forms.CheckBox();
			this.txtTage = new System.Windows.Forms.TextBox();
			this.lblZielVerzeichnis = new System.Windows.Forms.Label();
			this.btnVerzAuswahl = new System.Windows.Forms.Button();
			this.txtQuelldatenDirectory = new System.Windows.Forms.TextBox();
			this.grpProxy = new System.Windows.Forms.GroupBox();
			this.txtPort = new System.Windows.Forms.TextBox();
			this.txtDomain = new System.Windows.Forms.TextBox();
			this.lblPort = new System.Windows.Forms.Label();
			this.lblDomain = new System.Windows.Forms.Label();
			this.txtPasswort = new System.Windows.Forms.TextBox();
			this.lblPasswort = new System.Windows.Forms.Label();
			this.lblUser = new System.Windows.Forms.Label();
			this.txtUser = new System.Windows.Forms.TextBox();
			this.chkProxyEinstellungen = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.chkHinweisDefault = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.txtBelegZugangWartezeit = new TORDEREL.IXVORO.NumberTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.btnScanDirAuswahl = new System.Windows.Forms.Button();
			this.txtScanDir = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.chkDokumentenkorbAnzeigenVerknuepfung = new System.Windows.Forms.CheckBox();
			this.chkDokumentenkorbAnzeigen = new System.Windows.Forms.CheckBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.button1 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.textboxFileSize = new System.Windows.Forms.TextBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.chkRASigPruefActive = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.grpProxy.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.SuspendLayout();
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAbbrechen.Location = new System.Drawing.Point(108, 581);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(88, 23);
            this.btnAbbrechen.TabIndex = 14;
            this.btnAbbrechen.Text = "&Abbrechen";
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // btnUebernehmen
            // 
            this.btnUebernehmen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUebernehmen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUebernehmen.Location = new System.Drawing.Point(4, 581);
            this.btnUebernehmen.Name = "btnUebernehmen";
            this.btnUebernehmen.Size = new System.Drawing.Size(98, 23);
            this.btnUebernehmen.TabIndex = 13;
            this.btnUebernehmen.Text = "&Übernehmen";
            this.btnUebernehmen.Click += new System.EventHandler(this.btnUebernehmen_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoMove);
            this.groupBox1.Controls.Add(this.rdoLoeschen);
            this.groupBox1.Controls.Add(this.lblTage);
            this.groupBox1.Controls.Add(this.chkDeleteSicherung);
            this.groupBox1.Controls.Add(this.txtTage);
            this.groupBox1.Controls.Add(this.lblZielVerzeichnis);
            this.groupBox1.Controls.Add(this.btnVerzAuswahl);
            this.groupBox1.Controls.Add(this.txtQuelldatenDirectory);
            this.groupBox1.Location = new System.Drawing.Point(4, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(968, 96);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Hier legen Sie fest, was mit den Quelldateien geschehen soll:";
            // 
            // rdoMove
            // 
            this.rdoMove.Location = new System.Drawing.Point(8, 28);
            this.rdoMove.Name = "rdoMove";
            this.rdoMove.Size = new System.Drawing.Size(144, 24);
            this.rdoMove.TabIndex = 1;
            this.rdoMove.Text = "Verschieben nach...";
            this.rdoMove.CheckedChanged += new System.EventHandler(this.rdoMove_CheckedChanged);
            // 
            // rdoLoeschen
            // 
            this.rdoLoeschen.Location = new System.Drawing.Point(8, 56);
            this.rdoLoeschen.Name = "rdoLoeschen";
            this.rdoLoeschen.Size = new System.Drawing.Size(80, 24);
            this.rdoLoeschen.TabIndex = 2;
            this.rdoLoeschen.Text = "Löschen";
            this.rdoLoeschen.CheckedChanged += new System.EventHandler(this.rdoLoeschen_CheckedChanged);
            // 
            // lblTage
            // 
            this.lblTage.Location = new System.Drawing.Point(416, 64);
            this.lblTage.Name = "lblTage";
            this.lblTage.Size = new System.Drawing.Size(44, 20);
            this.lblTage.TabIndex = 8;
            this.lblTage.Text = "Tagen";
            // 
            // chkDeleteSicherung
            // 
            this.chkDeleteSicherung.Location = new System.Drawing.Point(196, 60);
            this.chkDeleteSicherung.Name = "chkDeleteSicherung";
            this.chkDeleteSicherung.Size = new System.Drawing.Size(184, 24);
            this.chkDeleteSicherung.TabIndex = 5;
            this.chkDeleteSicherung.Text = "Automatisch löschen nach:";
            this.chkDeleteSicherung.CheckedChanged += new System.EventHandler(this.chkDeleteSicherung_CheckedChanged);
            // 
            // txtTage
            // 
            this.txtTage.Location = new System.Drawing.Point(384, 60);
            this.txtTage.MaxLength = 3;
            this.txtTage.Name = "txtTage";
            this.txtTage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTage.Size = new System.Drawing.Size(28, 22);
            this.txtTage.TabIndex = 6;
            this.txtTage.Text = "0";
            // 
            // lblZielVerzeichnis
            // 
            this.lblZielVerzeichnis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZielVerzeichnis.Location = new System.Drawing.Point(160, 32);
            this.lblZielVerzeichnis.Name = "lblZielVerzeichnis";
            this.lblZielVerzeichnis.Size = new System.Drawing.Size(30, 20);
            this.lblZielVerzeichnis.TabIndex = 3;
            this.lblZielVerzeichnis.Text = "Ziel:";
            // 
            // btnVerzAuswahl
            // 
            this.btnVerzAuswahl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVerzAuswahl.Image = ((System.Drawing.Image)(resources.GetObject("btnVerzAuswahl.Image")));
            this.btnVerzAuswahl.Location = new System.Drawing.Point(932, 28);
            this.btnVerzAuswahl.Name = "btnVerzAuswahl";
            this.btnVerzAuswahl.Size = new System.Drawing.Size(28, 24);
            this.btnVerzAuswahl.TabIndex = 4;
            this.btnVerzAuswahl.Click += new System.EventHandler(this.btnVerzAuswahl_Click);
            // 
            // txtQuelldatenDirectory
            // 
            this.txtQuelldatenDirectory.BackColor = System.Drawing.SystemColors.Window;
            this.txtQuelldatenDirectory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQuelldatenDirectory.Location = new System.Drawing.Point(196, 28);
            this.txtQuelldatenDirectory.Multiline = true;
            this.txtQuelldatenDirectory.Name = "txtQuelldatenDirectory";
            this.txtQuelldatenDirectory.Size = new System.Drawing.Size(736, 24);
            this.txtQuelldatenDirectory.TabIndex = 3;
            this.txtQuelldatenDirectory.WordWrap = false;
            // 
            // grpProxy
            // 
            this.grpProxy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpProxy.Controls.Add(this.txtPort);
            this.grpProxy.Controls.Add(this.txtDomain);
            this.grpProxy.Controls.Add(this.lblPort);
            this.grpProxy.Controls.Add(this.lblDomain);
            this.grpProxy.Controls.Add(this.txtPasswort);
            this.grpProxy.Controls.Add(this.lblPasswort);
            this.grpProxy.Controls.Add(this.lblUser);
            this.grpProxy.Controls.Add(this.txtUser);
            this.grpProxy.Controls.Add(this.chkProxyEinstellungen);
            this.grpProxy.Location = new System.Drawing.Point(4, 420);
            this.grpProxy.Name = "grpProxy";
            this.grpProxy.Size = new System.Drawing.Size(968, 156);
            this.grpProxy.TabIndex = 24;
            this.grpProxy.TabStop = false;
            this.grpProxy.Text = "Proxy-Einstellungen:";
            // 
            // txtPort
            // 
            this.txtPort.Enabled = false;
            this.txtPort.Location = new System.Drawing.Point(328, 120);
            this.txtPort.MaxLength = 256;
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(52, 22);
            this.txtPort.TabIndex = 12;
            // 
            // txtDomain
            // 
            this.txtDomain.Enabled = false;
            this.txtDomain.Location = new System.Drawing.Point(112, 120);
            this.txtDomain.MaxLength = 256;
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.Size = new System.Drawing.Size(172, 22);
            this.txtDomain.TabIndex = 11;
            // 
            // lblPort
            // 
            this.lblPort.Enabled = false;
            this.lblPort.Location = new System.Drawing.Point(292, 124);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(36, 24);
            this.lblPort.TabIndex = 28;
            this.lblPort.Text = "Port:";
            // 
            // lblDomain
            // 
            this.lblDomain.Enabled = false;
            this.lblDomain.Location = new System.Drawing.Point(8, 124);
            this.lblDomain.Name = "lblDomain";
            this.lblDomain.Size = new System.Drawing.Size(68, 23);
            this.lblDomain.TabIndex = 27;
            this.lblDomain.Text = "Domain:";
            // 
            // txtPasswort
            // 
            this.txtPasswort.Enabled = false;
            this.txtPasswort.Location = new System.Drawing.Point(112, 92);
            this.txtPasswort.Name = "txtPasswort";
            this.txtPasswort.PasswordChar = '*';
            this.txtPasswort.Size = new System.Drawing.Size(144, 22);
            this.txtPasswort.TabIndex = 10;
            // 
            // lblPasswort
            // 
            this.lblPasswort.Enabled = false;
            this.lblPasswort.Location = new System.Drawing.Point(8, 92);
            this.lblPasswort.Name = "lblPasswort";
            this.lblPasswort.Size = new System.Drawing.Size(100, 23);
            this.lblPasswort.TabIndex = 3;
            this.lblPasswort.Text = "Kennwort:";
            // 
            // lblUser
            // 
            this.lblUser.Enabled = false;
            this.lblUser.Location = new System.Drawing.Point(8, 64);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(100, 23);
            this.lblUser.TabIndex = 2;
            this.lblUser.Text = "Benutzername:";
            // 
            // txtUser
            // 
            this.txtUser.Enabled = false;
            this.txtUser.Location = new System.Drawing.Point(112, 64);
            this.txtUser.MaxLength = 256;
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(144, 22);
            this.txtUser.TabIndex = 9;
            // 
            // chkProxyEinstellungen
            // 
            this.chkProxyEinstellungen.Location = new System.Drawing.Point(8, 28);
            this.chkProxyEinstellungen.Name = "chkProxyEinstellungen";
            this.chkProxyEinstellungen.Size = new System.Drawing.Size(304, 24);
            this.chkProxyEinstellungen.TabIndex = 8;
            this.chkProxyEinstellungen.Text = "Verbindung mit einem Proxy herstellen";
            this.chkProxyEinstellungen.CheckedChanged += new System.EventHandler(this.chkProxyEinstellungen_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkHinweisDefault);
            this.groupBox2.Location = new System.Drawing.Point(4, 116);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(968, 60);
            this.groupBox2.TabIndex = 27;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Fehler-/Hinweismeldungen:";
            // 
            // chkHinweisDefault
            // 
            this.chkHinweisDefault.Location = new System.Drawing.Point(8, 24);
            this.chkHinweisDefault.Name = "chkHinweisDefault";
            this.chkHinweisDefault.Size = new System.Drawing.Size(536, 24);
            this.chkHinweisDefault.TabIndex = 8;
            this.chkHinweisDefault.Text = "Alle Hinweise und Fehlermeldungen wieder anzeigen (Einstellungen zurücksetzen)";
            this.chkHinweisDefault.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkHinweisDefault_MouseUp);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtBelegZugangWartezeit);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Location = new System.Drawing.Point(4, 188);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(968, 60);
            this.groupBox3.TabIndex = 28;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Überwachungsmodus:";
            // 
            // txtBelegZugangWartezeit
            // 
            this.txtBelegZugangWartezeit.InputType = TORDEREL.IXVORO.NumberTextBox.InputTypeEnum.Integer;
            this.txtBelegZugangWartezeit.Location = new System.Drawing.Point(488, 28);
            this.txtBelegZugangWartezeit.MaxLength = 4;
            this.txtBelegZugangWartezeit.Name = "txtBelegZugangWartezeit";
            this.txtBelegZugangWartezeit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtBelegZugangWartezeit.Size = new System.Drawing.Size(36, 22);
            this.txtBelegZugangWartezeit.TabIndex = 28;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(480, 24);
            this.label3.TabIndex = 27;
            this.label3.Text = "Wartezeit nach dem Belegzugang bis zum Start der Übertragung (in Sekunden):";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnScanDirAuswahl);
            this.groupBox4.Controls.Add(this.txtScanDir);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.chkDokumentenkorbAnzeigenVerknuepfung);
            this.groupBox4.Controls.Add(this.chkDokumentenkorbAnzeigen);
            this.groupBox4.Location = new System.Drawing.Point(4, 188);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(968, 88);
            this.groupBox4.TabIndex = 29;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Dokumentenkorb anzeigen:";
            // 
            // btnScanDirAuswahl
            // 
            this.btnScanDirAuswahl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScanDirAuswahl.Image = ((System.Drawing.Image)(resources.GetObject("btnScanDirAuswahl.Image")));
            this.btnScanDirAuswahl.Location = new System.Drawing.Point(932, 56);
            this.btnScanDirAuswahl.Name = "btnScanDirAuswahl";
            this.btnScanDirAuswahl.Size = new System.Drawing.Size(28, 24);
            this.btnScanDirAuswahl.TabIndex = 13;
            this.btnScanDirAuswahl.Visible = false;
            this.btnScanDirAuswahl.Click += new System.EventHandler(this.btnScanDirAuswahl_Click);
            // 
            // txtScanDir
            // 
            this.txtScanDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtScanDir.Location = new System.Drawing.Point(128, 56);
            this.txtScanDir.Name = "txtScanDir";
            this.txtScanDir.ReadOnly = true;
            this.txtScanDir.Size = new System.Drawing.Size(804, 22);
            this.txtScanDir.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 23);
            this.label1.TabIndex = 11;
            this.label1.Text = "Basisverzeichnis:";
            this.label1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label1_MouseUp);
            // 
            // chkDokumentenkorbAnzeigenVerknuepfung
            // 
            this.chkDokumentenkorbAnzeigenVerknuepfung.Location = new System.Drawing.Point(500, 28);
            this.chkDokumentenkorbAnzeigenVerknuepfung.Name = "chkDokumentenkorbAnzeigenVerknuepfung";
            this.chkDokumentenkorbAnzeigenVerknuepfung.Size = new System.Drawing.Size(452, 24);
            this.chkDokumentenkorbAnzeigenVerknuepfung.TabIndex = 10;
            this.chkDokumentenkorbAnzeigenVerknuepfung.Text = "Dokumentenkorb nach dem Scannen über die Verknüpfungen anzeigen";
            // 
            // chkDokumentenkorbAnzeigen
            // 
            this.chkDokumentenkorbAnzeigen.Location = new System.Drawing.Point(8, 28);
            this.chkDokumentenkorbAnzeigen.Name = "chkDokumentenkorbAnzeigen";
            this.chkDokumentenkorbAnzeigen.Size = new System.Drawing.Size(480, 24);
            this.chkDokumentenkorbAnzeigen.TabIndex = 9;
            this.chkDokumentenkorbAnzeigen.Text = "Dokumentenkorb nach dem Scannen aus dem TORDEREL-Scanmodul anzeigen";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.button1);
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Controls.Add(this.textboxFileSize);
            this.groupBox5.Location = new System.Drawing.Point(5, 282);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(968, 66);
            this.groupBox5.TabIndex = 30;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Überwachungsgröße bei der Übertragung von Belegen festlegen:";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(134, 26);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(149, 23);
            this.button1.TabIndex = 12;
            this.button1.Text = "Standardwert setzen";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(76, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 16);
            this.label2.TabIndex = 11;
            this.label2.Text = "(kb)";
            // 
            // textboxFileSize
            // 
            this.textboxFileSize.Location = new System.Drawing.Point(10, 27);
            this.textboxFileSize.MaxLength = 256;
            this.textboxFileSize.Name = "textboxFileSize";
            this.textboxFileSize.Size = new System.Drawing.Size(65, 22);
            this.textboxFileSize.TabIndex = 10;
            this.textboxFileSize.Text = "500";
            this.textboxFileSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textboxFileSize.TextChanged += new System.EventHandler(this.textboxFileSize_TextChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.chkRASigPruefActive);
            this.groupBox6.Location = new System.Drawing.Point(5, 353);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(967, 66);
            this.groupBox6.TabIndex = 31;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "eRechnung - Signatur von Ausgangsrechnungen prüfen";
            // 
            // chkRASigPruefActive
            // 
            this.chkRASigPruefActive.AutoSize = true;
            this.chkRASigPruefActive.Location = new System.Drawing.Point(10, 30);
            this.chkRASigPruefActive.Name = "chkRASigPruefActive";
            this.chkRASigPruefActive.Size = new System.Drawing.Size(575, 20);
            this.chkRASigPruefActive.TabIndex = 0;
            this.chkRASigPruefActive.Text = "In den Dialogen Verzeichnistyp \"eRechnung Signatur prüfen (Rechnungsausgang)\" anz" +
                "eigen";
            this.chkRASigPruefActive.UseVisualStyleBackColor = true;
            // 
            // Einstellungen
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.CancelButton = this.btnAbbrechen;
            this.ClientSize = new System.Drawing.Size(978, 608);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.grpProxy);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnUebernehmen);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Einstellungen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Einstellungen";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpProxy.ResumeLayout(false);
            this.grpProxy.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		#region private Methoden
		/// <summary>
		/// Failed checks show an error box and return, leaving isUebernommen false. Settings are
		/// written as checks pass, so the message reset, proxy data and scan directory are already
		/// stored when a later size check fails.
		/// </summary>
		private void btnUebernehmen_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Deleting needs no target, so the path is cleared; moving requires a non-empty
				// path that exists.
				if (rdoLoeschen.Checked)
				{
					txtQuelldatenDirectory.Text = "";
				}
				else
				{
					if (txtQuelldatenDirectory.Text.Length == 0 || !Directory.Exists (txtQuelldatenDirectory.Text))
					{
						MessageSingleton.getInstance().ShowErrorBox("Sie haben noch kein gültiges Verzeichnis ausgewählt!");
						return;
					}
				}
				// Rejects a move target that equals or is related to a listed directory, so moved
				// files are not picked up and transferred again.
				if (rdoMove.Checked && isPfadinVerzeichnisListe (txtQuelldatenDirectory.Text))
				{
					MessageSingleton.getInstance().ShowErrorBox("Der Pfad, in den die übertragenen Belege verschoben werden sollen, ist bereits in der Verzeichnisliste enthalten. Dadurch besteht die Gefahr, dass die Belege eventuell doppelt übertragen werden. Bitte wählen Sie ein anderes Verzeichnis!");
					return;
				}

				// The reset runs at once, before the remaining checks, so it has taken effect even
				// if a later input is rejected.
				if (chkHinweisDefault.Checked)
					IxvoroToolSingleton.getInstance().ResetAllMessageResponse();
			
				try
				{
					// The parsed value is discarded; only whether parsing throws matters. An empty
					// port passes, "8080" passes, "80a" fails.
					if (txtPort.Text.Length > 0)
						int.Parse(txtPort.Text);
				}
				catch
				{
					MessageSingleton.getInstance().ShowErrorBox("Die Porteingabe ist nicht nummerisch. Bitte korrigieren Sie die Eingabe!");			
					txtPort.Focus();
					return;
				}
			
				// With the box off the fields are emptied, so empty values are stored and
				// readProxyEinstellung leaves the box unchecked next time.
				if (!chkProxyEinstellungen.Checked)
				{
					txtUser.Text = "";
					txtPasswort.Text = "";
					txtDomain.Text = "";
					txtPort.Text = "";
				}
				if (txtBelegZugangWartezeit.Text.Length == 0)
				{
					MessageSingleton.getInstance().ShowErrorBox("Sie haben noch keinen gültiges Wert als Wartezeit eingegeben!");
					return;
				}
				try	
				{
					// Checked even when deleting is chosen and the field is hidden; "0" passes, ""
					// and "-1" are rejected.
					if (txtTage.Text.Length > 0)
					{
						if (int.Parse(txtTage.Text) < 0)
						{
							MessageSingleton.getInstance().ShowErrorBox("Die Eingabe der Tage muß größer oder gleich 0 sein. Bitte korrigieren Sie die Eingabe!");
							txtTage.Focus();
							return;
						}
					}
					else
					{
						MessageSingleton.getInstance().ShowErrorBox("Die Eingabe ist nicht zulässig. Bitte korrigieren Sie die Eingabe!");
						txtTage.Focus();
						return;					
					}

				}
				catch
				{
					MessageSingleton.getInstance().ShowErrorBox("Die Eingabe der Tage ist nicht nummerisch. Bitte korrigieren Sie die Eingabe!");			
					txtTage.Focus();
					return;					
				}
				FileUtilities.writeProxyEinstellung(txtUser.Text, txtPasswort.Text, txtDomain.Text, txtPort.Text);
				// Written only after a right-click on label1 made the field editable.
				if (!txtScanDir.ReadOnly)
					IxvoroToolSingleton.getInstance().setIxvoroIniString("SCANDIR", txtScanDir.Text, oldScanDir);
				//so wird das auch dann gespeichert, wenn diese Werte in den Einstellungen nicht geändert wurde
				try
				{
					// The entry is in kilobytes and three zeros are appended: "500" becomes 500000
					// and is saved as "500000". "50" gives 50000, below 100000, and "20001" gives
					// 20001000, above 20000000; both are rejected. Empty text becomes "000",
					// parses to 0 and gets the range message.
					int Acceptablecem = int.Parse(textboxFileSize.Text + "000");
					if (Acceptablecem >= 100000 && Acceptablecem <= 20000000)
						FileUtilities.writeDateiUeberwachungsgroesse(textboxFileSize.Text + "000");
					else
					{
						MessageSingleton.getInstance().ShowErrorBox("Die Eingabe der Größe entspricht nicht den Vorgaben. Geben Sie einen Wert ein, der größer als 100kb und kleiner als 20000kb ist. Bitte korrigieren Sie die Eingabe!");
						textboxFileSize.Focus();
						return;
					}
				}
				catch (Exception)
				{
					// Non-numeric text, or a number too large for an int once the zeros are
					// appended, ends up here.
					MessageSingleton.getInstance().ShowErrorBox("Die Eingabe der Größe ist nicht nummerisch oder entspricht nicht den Vorgaben. Geben Sie einen Wert ein, der größer als 100kb und kleiner als 20000kb ist. Bitte korrigieren Sie die Eingabe!");
					textboxFileSize.Focus();
					return;
				}
				//so wird das auch dann gespeichert, wenn diese Werte in den Einstellungen nicht geändert wurde
				FileUtilities.writeeRechRASigPruefCheck(chkRASigPruefActive.Checked);
			}
			catch (Exception ex)
			{
				// Any other exception is logged and shown, and the dialog stays open with
				// isUebernommen false.
				log.Log(" Eisntellungen->Übernehmen->Click()", ex);
				MessageSingleton.getInstance().ShowErrorBox("Die Einstellungen konnten nicht gespeichert werden.");
				return;
			}		
			// Reached only when no check returned early.
			isUebernommen = true;
			Close();
		}

		/// <summary>
		/// Returns true when the path equals the directory of a stored list row with jobxml above
		/// zero, or FileUtilities.IsSubDir reports a match for that row. Rows with jobxml of zero
		/// or less are ignored, and a null list yields false. The equality test is ordinal and
		/// case-sensitive.
		/// </summary>
		private bool isPfadinVerzeichnisListe(string VerschiebePfad)
		{
			ArrayList liste = FileUtilities.ReadFileListe(myComponent.getDataDir() + Constanten.LISTEDATA);
			if (liste != null)
			{
				foreach (ListViewRow row in liste)
				{
					if (row.jobxml > 0)
					{
						if (row.verzeichnis.Equals(VerschiebePfad) || FileUtilities.IsSubDir(row.verzeichnis, VerschiebePfad))
							return true;
					}
				}
			}
			return false;
		}

		private void btnAbbrechen_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Starts the folder browser at the current text; only an OK result replaces it.
		/// </summary>
		private void btnVerzAuswahl_Click(object sender, System.EventArgs e)
		{
			folderBrowserDialog1.RootFolder = Environment.SpecialFolder.Desktop;
			folderBrowserDialog1.SelectedPath = txtQuelldatenDirectory.Text;
			folderBrowserDialog1.ShowNewFolderButton = true;
			if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
			{
				txtQuelldatenDirectory.Text = folderBrowserDialog1.SelectedPath;
			}				
		}


		/// <summary>
		/// QuellPfadComboIndex 0 selects deleting, any other value moving. Checking the radio
		/// button fires its handler. For delete, doButtonEnabled then empties the movePfad just
		/// written.
		/// </summary>
		public void init(int QuellPfadComboIndex, string movePfad, bool bSicherungLoeschnen, int tage, int iWaitWatchingTime, bool bNoUeberwachung, bool bScanDokumentenkorb, bool bScanDokumentenkorbVerknuepfung)
		{
			txtQuelldatenDirectory.Text = movePfad;
			txtTage.Text = tage.ToString();
			txtBelegZugangWartezeit.Text = Convert.ToString(iWaitWatchingTime);
			chkDokumentenkorbAnzeigen.Checked = bScanDokumentenkorb;
			chkDokumentenkorbAnzeigenVerknuepfung.Checked = bScanDokumentenkorbVerknuepfung;
			chkDeleteSicherung.Checked = bSicherungLoeschnen;
			// Setting Checked to false when it already is false raises no CheckedChanged, so the
			// field is disabled here explicitly.
			if (!chkDeleteSicherung.Checked)
				txtTage.Enabled = false;
			// A non-empty stored value checks the proxy box inside this call, and its handler may
			// overwrite fields from the ini values.
			readProxyEinstellung();

			if (QuellPfadComboIndex == 0)//Löschen
				rdoLoeschen.Checked = true;
			else
				rdoMove.Checked = true;
			// groupBox3 and groupBox4 share a position, so only one is shown. When bNoUeberwachung
			// is true, the wait time and size threshold appear; otherwise, the document basket
			// options do.
			if (bNoUeberwachung)
			{
				groupBox3.Visible = true;
				groupBox4.Visible = false;
				groupBox5.Visible = true;// `Voreinstellung der Einstellungsgröße
			}
			else
			{
				groupBox4.Visible = true;
				groupBox3.Visible = false;
				groupBox5.Visible = false;// `Voreinstellung der Einstellungsgröße
			}
			oldScanDir = this.txtScanDir.Text = myComponent.getScanBasisDir();
			//Diese Datein würden beim ersten aufruf der Einstellungsseite von TorderelTray angelegt
			//Wird beim ersten Aufruf also nicht gefunden und mit default abgelegt
			if (File.Exists(ComponentSingleton.getInstance().getDataDir() + Constanten.EXTENDEDEINSTELLUNGENDATA))
			{
				// Without the extended settings file, the designer defaults "500" and an unchecked
				// signature box remain.
				textboxFileSize.Text = FileUtilities.readUeberwachungsGroesse();
				chkRASigPruefActive.Checked = FileUtilities.readRASigPruefeRechActive();
			}
		}
		
		/// <summary>
		/// Explicitly unchecks the other button and shows the move-only controls just while moving
		/// is selected; the nested handler call this may cause yields the same result.
		/// </summary>
		private void doButtonEnabled()
		{
			if (rdoMove.Checked)
			{
				rdoLoeschen.Checked = false;
				txtQuelldatenDirectory.Visible = true;
				lblZielVerzeichnis.Visible = true;
				btnVerzAuswahl.Visible = true;
				chkDeleteSicherung.Visible = true;
				txtTage.Visible = true;
				lblTage.Visible = true;
			}
			else
			{
				rdoMove.Checked = false;
				txtQuelldatenDirectory.Visible = false;
				lblZielVerzeichnis.Visible = false;
				// Switching to delete discards the typed target, so switching back to move starts
				// with an empty path.
				txtQuelldatenDirectory.Text = "";
				btnVerzAuswahl.Visible = false;
				chkDeleteSicherung.Visible = false;
				txtTage.Visible = false;
				lblTage.Visible = false;
			}
		}

		/// <summary>
		/// Toggles all proxy inputs and labels together; the checkbox itself always stays active.
		/// </summary>
		private void setProxyChecked(bool flag)
		{
			txtPasswort.Enabled = flag;
			txtUser.Enabled =  flag;
			txtDomain.Enabled =  flag;
			txtPort.Enabled = flag;
			lblPasswort.Enabled = flag;
			lblUser.Enabled = flag;
			lblDomain.Enabled = flag;
			lblPort.Enabled = flag;
		}

		/// <summary>
		/// When checked, each field is filled from its key read through getIxvoroIniString, keeping
		/// the current text where the key is empty.
		/// </summary>
		private void chkProxyEinstellungen_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkProxyEinstellungen.Checked)
			{
				setProxyChecked(true);
	      		string strProxyPort = IxvoroToolSingleton.getInstance().getIxvoroIniString("AUTHPORT");
	      		if (!strProxyPort.Equals(""))
		      		txtPort.Text = strProxyPort;

	      		string strProxyDomain = IxvoroToolSingleton.getInstance().getIxvoroIniString("AUTHDOMAIN");
	      		if (!strProxyDomain.Equals(""))
					txtDomain.Text = strProxyDomain;
			 
	      		string strProxyUser = IxvoroToolSingleton.getInstance().getIxvoroIniString("AUTHUSER");
	      		if (!strProxyUser.Equals(""))
					txtUser.Text = strProxyUser;
			 
	      		string strProxyPassword = IxvoroToolSingleton.getInstance().getIxvoroIniString("AUTHPASSWORT");
	      		if (!strProxyPassword.Equals(""))
		      		txtPasswort.Text = strProxyPassword;

				// evtl default-Einstellungen auslesen
				if (txtDomain.Text.Length == 0)
				{
					// Runs only when no domain is known yet. Assigning GlobalProxySelection.Select
					// changes the proxy for the whole process, not just this dialog. Any exception
					// is swallowed and leaves the fields as they are.
					try
					{
						string strProxyDefault = IxvoroToolSingleton.getInstance().getIxvoroIniString("USEDEFAULTPROXY");
						if (!strProxyDefault.Equals(""))
						{
							GlobalProxySelection.Select = (IWebProxy) WebProxy.GetDefaultProxy();
							log.Log(LevTypes.Debug, "USEDEFAULTPROXY: " + strProxyDefault + "->GetDefaultProxy");

						}
						// Evaluated after the default flag, so when both keys are set the empty
						// proxy is the one selected.
						string strProxyEmpty = IxvoroToolSingleton.getInstance().getIxvoroIniString("USEEMPTYPROXY");
						if (!strProxyEmpty.Equals(""))
						{
							GlobalProxySelection.Select = GlobalProxySelection.GetEmptyWebProxy ();
							log.Log(LevTypes.Debug, "USEEMPTYPROXY: " + strProxyEmpty + "->GetEmptyWebProxy");
						}
						WebProxy wp = (WebProxy)GlobalProxySelection.Select;
						string address = wp.Address.ToString();
						
						// host herausfiltern: es kann 2 Fälle geben, eine Url oder nur der Host ohne Port
						// in der jetzigen Form kommen die Kombinationen aus:
						// http://host:port/ 		oder 
						// http://host/			oder
						// http://host			oder
						// host:port				oder
						// host
						// Zusätzlich gibt es Kollisionen bei IPv6, die auch auf dem lokalen Rechner 
						// mit 1202:344b:LL:TT::1 auslösen.
						int indPos = address.LastIndexOf(':');
						if (indPos > 0)
						{  // auf jeden Fall der abschliessende Slatechn, wenn vorhanden weg, wir erwarten einen Integer, IPv6 auf 128 Bit mit bis zu 4 Stellen
							//lässt sich eine abschliessenden Slatesch per Integer interpretieren reicht es dies entsprechend zu kürzen
							int endPort = address.Length;
							if (address.EndsWith("/"))
								endPort = endPort -1;

							int startHost = address.IndexOf("//") + 1;
							if (startHost >= 0)
									startHost++;  // wir wollen nur einen // verlieren

							if (indPos > startHost)
							{
								txtDomain.Text = address.Substring(startHost, indPos - startHost);
								txtPort.Text = address.Substring(indPos+1, endPort - indPos -1);
							}
							else
							{
								// Only the scheme colon is present, so the port comes from the Uri.
								txtDomain.Text = address.Substring(startHost, endPort - startHost);
								txtPort.Text = wp.Address.Port.ToString();
							}
						}
						else
						{
							// Without a colon the whole address is the domain and the port field
							// keeps its value.
							txtDomain.Text = address;
						}
					}	
					catch (Exception)
					{
					}					
				}
			}
			else
			{
				setProxyChecked(false);
			}
		}

		////
		///			Liest die Proxy-Daten (User, Passwort, Domain, Port) aus der Datei 
		///			IXVORO/Application Data/TORDERELTray.ini aus.
		/// 
		///			return:
		///			true: die Datein gibt es 
		private bool readProxyEinstellung()
		{
			string User = "";
			string Passwort = "";
			string Domain = "";
			string Port = "";

			bool bRet = FileUtilities.readProxyEinstellung(ref User, ref Passwort, ref Domain, ref Port);
			txtUser.Text = User;
			txtPasswort.Text = Passwort;
			txtDomain.Text = Domain;
			txtPort.Text = Port;
			// Any non-empty value checks the box, whose handler then enables the inputs; with all
			// four empty the box keeps its state.
			if (User.Length > 0 || Passwort.Length > 0 || Domain.Length > 0 || Port.Length > 0)
				chkProxyEinstellungen.Checked = true;
			// init ignores this result.
			return bRet;
		}
		#endregion

		private void rdoLoeschen_CheckedChanged(object sender, EventArgs e)
		{
			doButtonEnabled();
		}

		private void rdoMove_CheckedChanged(object sender, EventArgs e)
		{
			doButtonEnabled();
		}

		/// <summary>
		/// txtTage stays editable only while automatic deletion is checked.
		/// </summary>
		private void chkDeleteSicherung_CheckedChanged(object sender, EventArgs e)
		{
			if (chkDeleteSicherung.Checked)
				txtTage.Enabled = true;
			else
				txtTage.Enabled = false;
		}

		private void txtBelegZugangWartezeit_InvalidInput(string invalidText)
		{
			TORDEREL.IXVORO.MessageSingleton.getInstance().ShowErrorBox("Ungültiger Wert: " + invalidText);
		}

		/// <summary>
		/// Enter selects the whole wait-time text so the next input replaces it.
		/// </summary>
		private void txtBelegZugangWartezeit_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char) Keys.Enter)
			{
				txtBelegZugangWartezeit.SelectAll();
			}
		}

		/// <summary>
		/// Unlocking here is what makes btnUebernehmen_Click store the scan directory.
		/// </summary>
		private void label1_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				txtScanDir.ReadOnly = false;
				btnScanDirAuswahl.Visible = true;
				btnScanDirAuswahl.Focus();
			}
		}		

		private void btnScanDirAuswahl_Click(object sender, EventArgs e)
		{
			folderBrowserDialog1.RootFolder = Environment.SpecialFolder.Desktop;
			folderBrowserDialog1.SelectedPath = txtScanDir.Text;
			folderBrowserDialog1.ShowNewFolderButton = true;
			if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
			{
				txtScanDir.Text = folderBrowserDialog1.SelectedPath;
			}				
		}

		/// <summary>
		/// When the file is missing, the mirror fields keep their current values.
		/// </summary>
		private void ReadEinstellungen()
		{
			EinstellungObject einstellungObject = null;
			if (File.Exists(myComponent.getDataDir() + Constanten.EINSTELLUNGSDATA))
			{
				einstellungObject = new EinstellungObject();
				einstellungObject = (EinstellungObject) ObjectXMLSerializer.Load(einstellungObject, myComponent.getDataDir() + Constanten.EINSTELLUNGSDATA);
				moveQuellPfad = einstellungObject.moveQuellPfad;
				whatToWithQuellFile = einstellungObject.iTodoWithQuellPfad;
				waitWatchingTimeReadOnly = einstellungObject.iWaitTimeReadOnly;
				waitIdleBelegZungang = einstellungObject.iWaittimeBelegZugang;
				m_iLoeschTag = einstellungObject.iLoeschtage;
				m_bSicherungLoeschen = einstellungObject.bSicherungLoeschen;
				m_ScanDokumentenkorb = einstellungObject.bScanDokumentenkorb;
				m_ScanDokumentenkorbVerknuepfung = einstellungObject.bScanDokumentenkorbVerknuepfung;
			}
		}

		/// <summary>
		/// Writes every mirror field as a new object; errors are logged, not shown to the user.
		/// </summary>
		private void SaveEinstellungen()
		{
			EinstellungObject einstellungObject = null;
			try
			{
				einstellungObject = new EinstellungObject();
				einstellungObject.moveQuellPfad = moveQuellPfad;
				einstellungObject.iTodoWithQuellPfad = whatToWithQuellFile;
				einstellungObject.iWaitTimeReadOnly = waitWatchingTimeReadOnly;
				einstellungObject.iWaittimeBelegZugang = waitIdleBelegZungang;
				einstellungObject.iLoeschtage = m_iLoeschTag;
				einstellungObject.bSicherungLoeschen = m_bSicherungLoeschen;
				einstellungObject.bScanDokumentenkorb = m_ScanDokumentenkorb;
				einstellungObject.bScanDokumentenkorbVerknuepfung = m_ScanDokumentenkorbVerknuepfung;
				ObjectXMLSerializer.Save(einstellungObject, myComponent.getDataDir() + Constanten.EINSTELLUNGSDATA);
			}
			catch (Exception ex)
			{
				log.Log(LevTypes.Error, "saveEinstellungen(): ", ex);				
			}			
		}

		/// <summary>
		/// ReadEinstellungen must run first because SaveEinstellungen writes all fields, and the
		/// initial values would otherwise replace the stored ones. A cancelled sub-dialog saves
		/// nothing.
		/// </summary>
		private void chkHinweisDefault_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				ReadEinstellungen();
				using EinstellungsInfos einstellungsinfos = new EinstellungsInfos();
				einstellungsinfos.init(waitWatchingTimeReadOnly);
				einstellungsinfos.ShowDialog(this);
				if (einstellungsinfos.isAbbrechen)
					return;
				waitWatchingTimeReadOnly = int.Parse(einstellungsinfos.txtwaitWatchingTimeReadOnly.Text);
				SaveEinstellungen();
			}
		}

		/// <summary>
		/// Restores 500 kilobytes, which passes the range check as 500000.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			this.textboxFileSize.Text = "500";
		}

		/// <summary>
		/// Both assignments below raise TextChanged again. "" parses as "000" and five digits
		/// parse, so the nested call shows no second error. Typing a sixth digit into "12345" gives
		/// 123456000, which parses, and the text is cut back to "12345". Pasting eight or more
		/// digits overflows once the zeros are added and clears the field instead.
		/// </summary>
		private void textboxFileSize_TextChanged(object sender, EventArgs e)
		{
			try
			{
				int Acceptablecem = int.Parse(textboxFileSize.Text + "000");
				if (textboxFileSize.Text.Length > 5)
				{
					MessageSingleton.getInstance().ShowErrorBox("Eine Eingabe von über 5 Zeichen ist in diesem Feld nicht möglich. Die letzte Eingabe wurde ignoriert.");
					this.textboxFileSize.Text = this.textboxFileSize.Text.Substring(0, 5);
					this.textboxFileSize.Focus();//Causes error again but only show one
				}
			}
			catch (Exception)
			{
				MessageSingleton.getInstance().ShowErrorBox("Eine Eingabe von Buchstaben oder Sonderzeichen ist in diesem Feld nicht möglich. Bitte geben Sie einen Zahlenwert ein.");
				this.textboxFileSize.Text = "";//This is to prevent the prior number from updating since the letter was never registered.
				this.textboxFileSize.Focus();//Causes error again but only show one
			}
		}
	}
}

/*
 * Settings dialog that loads current values into its controls and, when closed with "Schließen",
 * writes the edited values back. The constructor gets the logging and component services from the
 * service provider. The owner calls init to fill the wait time, log entry count, build version and
 * the two Ixvoro.ini values. The Load handler fills in the paths, the sent file count and the log
 * level. The log level is stored in an XML config file in the program directory; writeDebugEntry
 * and readDebugEntry convert between the combo index and the stored number. The log buttons build
 * file paths from the log path label's text, so they rely on Load having run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TORDEREL.IXVORO;
using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;
using System.IO;
using System.Xml;

namespace TORDEREL.IXVORO.UPLOAD
{
    /// <summary>
    /// Zusammenfassung für Einstel_Info.
    /// </summary>
    public class EinstellungsInfos : System.Windows.Forms.Form
    {
        /// <summary>
        /// Name of the XML file, looked up in the program directory, that holds the logging level.
        /// </summary>
        public const string ConfigFileName = "TORDEREL.IXVORO.Log.xml";
        private const string DefaultDomain = "TORDEREL.IXVORO.Upload";

        /// <summary>
        /// Only the Abbrechen button sets this to true. Closing with Schließen or the window's
        /// close box leaves it false, so the owner can tell a cancel from a normal close.
        /// </summary>
        public bool isAbbrechen;

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblBuildVersion;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblAnzDateien;
        private System.Windows.Forms.Label label8;
        public TORDEREL.IXVORO.NumberTextBox txtAnzLogeintraege;
        private System.Windows.Forms.Label lblLogpfad;
        private System.Windows.Forms.Label lblProogrammpfad;
        private System.Windows.Forms.Label lblDatenpfad;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        public TORDEREL.IXVORO.NumberTextBox txtwaitWatchingTimeReadOnly;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnUebernehmen;
        private System.Windows.Forms.Button btnAbbrechen;
        private Button btnLogdateiLoeschen;
        private Button btnLogdatei;
        private ComboBox cboDebug;
        private Label label3;
        private ILogging log;
        private IMyComponent myComponent;
        private Label label4;
        public TORDEREL.IXVORO.NumberTextBox txtTryCounter;
        public NumberTextBox txtTimeout;
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Label label10;
        private Button btnLogdateiScannen;
        private Button btnLogdateiScannenLoeschen;
        private GroupBox groupBox1;

        public EinstellungsInfos()
        {
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();

            // Both services are fetched once here and kept for the Load handler, the log buttons
            // and the XML helpers.
            log = (ILogging)MyServiceProvider.getInstance().GetService(typeof(ILogging));
            myComponent = (IMyComponent)MyServiceProvider.getInstance().GetService(typeof(IMyComponent));

        }

        /// <summary>
        /// Fills the input fields, with the wait time in seconds as the label states. A Ixvoro.ini
        /// value that comes back as an empty string leaves its box blank, and btnUebernehmen then
        /// skips writing that value.
        /// </summary>
        public void init(int iReadOnlyWaittime)
        {
            txtwaitWatchingTimeReadOnly.Text = Convert.ToString(iReadOnlyWaittime);

            // Shows the process-wide maximum number of log entries; btnUebernehmen writes the
            // edited number back to this same static field.
            txtAnzLogeintraege.Text = Constanten.MAX_PROT_EINTRAEGE.ToString();

            //------------------------------------------------------------------
            //holen statistische Werte
            //------------------------------------------------------------------
            IHttpTransfer trans = (IHttpTransfer)MyServiceProvider.getInstance().GetService(typeof(IHttpTransfer));
            //Versionsnummer
            lblBuildVersion.Text = trans.getBuildVersion();
            //---------------------------
            string sTryCounter = IxvoroToolSingleton.getInstance().getIxvoroIniString("MAX_TRYSENDECOUNTER");
            if (!sTryCounter.Equals(""))
            {
                txtTryCounter.Text = sTryCounter;
            }
            //---------------------------
            string sTimeout = IxvoroToolSingleton.getInstance().getIxvoroIniString("TIMEOUT");
            if (!sTimeout.Equals(""))
            {
                txtTimeout.Text = sTimeout;
            }
        }
        #region Vom Klassen-Designer verwendeter Code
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

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtTimeout = new TORDEREL.IXVORO.NumberTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtTryCounter = new TORDEREL.IXVORO.NumberTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cboDebug = new System.Windows.Forms.ComboBox();
            this.lblBuildVersion = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblAnzDateien = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtAnzLogeintraege = new TORDEREL.IXVORO.NumberTextBox();
            this.lblLogpfad = new System.Windows.Forms.Label();
            this.lblProogrammpfad = new System.Windows.Forms.Label();
            this.lblDatenpfad = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtwaitWatchingTimeReadOnly = new TORDEREL.IXVORO.NumberTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnUebernehmen = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.btnLogdateiLoeschen = new System.Windows.Forms.Button();
            this.btnLogdatei = new System.Windows.Forms.Button();
            this.btnLogdateiScannen = new System.Windows.Forms.Button();
            this.btnLogdateiScannenLoeschen = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.cboDebug);
            this.groupBox2.Controls.Add(this.lblBuildVersion);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.lblAnzDateien);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.txtAnzLogeintraege);
            this.groupBox2.Controls.Add(this.lblLogpfad);
            this.groupBox2.Controls.Add(this.lblProogrammpfad);
            this.groupBox2.Controls.Add(this.lblDatenpfad);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtwaitWatchingTimeReadOnly);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(8, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(968, 288);
            this.groupBox2.TabIndex = 24;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Steuerungsparameter für die Übertragung und Logbuch";
            // 
            // txtTimeout
            // 
            this.txtTimeout.InputType = TORDEREL.IXVORO.NumberTextBox.InputTypeEnum.Integer;
            this.txtTimeout.Location = new System.Drawing.Point(232, 56);
            this.txtTimeout.MaxLength = 4;
            this.txtTimeout.Name = "txtTimeout";
            this.txtTimeout.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTimeout.Size = new System.Drawing.Size(52, 22);
            this.txtTimeout.TabIndex = 36;
            this.txtTimeout.Text = "";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(16, 56);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(148, 23);
            this.label10.TabIndex = 35;
            this.label10.Text = "Request-Timeout:";
            // 
            // txtTryCounter
            // 
            this.txtTryCounter.InputType = TORDEREL.IXVORO.NumberTextBox.InputTypeEnum.Integer;
            this.txtTryCounter.Location = new System.Drawing.Point(252, 20);
            this.txtTryCounter.MaxLength = 1;
            this.txtTryCounter.Name = "txtTryCounter";
            this.txtTryCounter.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTryCounter.Size = new System.Drawing.Size(32, 22);
            this.txtTryCounter.TabIndex = 34;
            this.txtTryCounter.Text = "";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(228, 20);
            this.label4.TabIndex = 33;
            this.label4.Text = "Anzahl Wiederholungen pro Beleg:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 116);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 20);
            this.label3.TabIndex = 32;
            this.label3.Text = "Logeintrag:";
            // 
            // cboDebug
            // 
            this.cboDebug.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDebug.Items.AddRange(new object[] {
            "Aus",
            "Fehler",
            "Warnung",
            "Information",
            "Debug"});
            this.cboDebug.Location = new System.Drawing.Point(192, 112);
            this.cboDebug.Name = "cboDebug";
            this.cboDebug.Size = new System.Drawing.Size(96, 24);
            this.cboDebug.TabIndex = 31;
            // 
            // lblBuildVersion
            // 
            this.lblBuildVersion.Location = new System.Drawing.Point(920, 228);
            this.lblBuildVersion.Name = "lblBuildVersion";
            this.lblBuildVersion.Size = new System.Drawing.Size(36, 20);
            this.lblBuildVersion.TabIndex = 17;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(816, 228);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(96, 20);
            this.label9.TabIndex = 16;
            this.label9.Text = "Build-Version:";
            // 
            // lblAnzDateien
            // 
            this.lblAnzDateien.Location = new System.Drawing.Point(240, 152);
            this.lblAnzDateien.Name = "lblAnzDateien";
            this.lblAnzDateien.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblAnzDateien.Size = new System.Drawing.Size(48, 24);
            this.lblAnzDateien.TabIndex = 14;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 152);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(212, 23);
            this.label8.TabIndex = 13;
            this.label8.Text = "Anzahl der übertragenen Dateien:";
            // 
            // txtAnzLogeintraege
            // 
            this.txtAnzLogeintraege.InputType = TORDEREL.IXVORO.NumberTextBox.InputTypeEnum.Integer;
            this.txtAnzLogeintraege.Location = new System.Drawing.Point(240, 64);
            this.txtAnzLogeintraege.MaxLength = 4;
            this.txtAnzLogeintraege.Name = "txtAnzLogeintraege";
            this.txtAnzLogeintraege.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtAnzLogeintraege.Size = new System.Drawing.Size(44, 22);
            this.txtAnzLogeintraege.TabIndex = 12;
            this.txtAnzLogeintraege.Text = "";
            // 
            // lblLogpfad
            // 
            this.lblLogpfad.Location = new System.Drawing.Point(408, 112);
            this.lblLogpfad.Name = "lblLogpfad";
            this.lblLogpfad.Size = new System.Drawing.Size(552, 36);
            this.lblLogpfad.TabIndex = 10;
            // 
            // lblProogrammpfad
            // 
            this.lblProogrammpfad.Location = new System.Drawing.Point(408, 64);
            this.lblProogrammpfad.Name = "lblProogrammpfad";
            this.lblProogrammpfad.Size = new System.Drawing.Size(552, 40);
            this.lblProogrammpfad.TabIndex = 9;
            // 
            // lblDatenpfad
            // 
            this.lblDatenpfad.Location = new System.Drawing.Point(408, 24);
            this.lblDatenpfad.Name = "lblDatenpfad";
            this.lblDatenpfad.Size = new System.Drawing.Size(552, 32);
            this.lblDatenpfad.TabIndex = 8;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(296, 116);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 23);
            this.label7.TabIndex = 7;
            this.label7.Text = "Logpfad:";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(296, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(108, 16);
            this.label6.TabIndex = 6;
            this.label6.Text = "Programmpfad:";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(296, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 23);
            this.label5.TabIndex = 5;
            this.label5.Text = "Datenpfad:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 22);
            this.label2.TabIndex = 4;
            this.label2.Text = "Anzahl Logeinträge:";
            // 
            // txtwaitWatchingTimeReadOnly
            // 
            this.txtwaitWatchingTimeReadOnly.InputType = TORDEREL.IXVORO.NumberTextBox.InputTypeEnum.Integer;
            this.txtwaitWatchingTimeReadOnly.Location = new System.Drawing.Point(248, 24);
            this.txtwaitWatchingTimeReadOnly.MaxLength = 4;
            this.txtwaitWatchingTimeReadOnly.Name = "txtwaitWatchingTimeReadOnly";
            this.txtwaitWatchingTimeReadOnly.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtwaitWatchingTimeReadOnly.Size = new System.Drawing.Size(36, 22);
            this.txtwaitWatchingTimeReadOnly.TabIndex = 1;
            this.txtwaitWatchingTimeReadOnly.Text = "";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(224, 32);
            this.label1.TabIndex = 0;
            this.label1.Text = "Wartezeit nach Belegzugang bei Lesesperre (in Sekunden):";
            // 
            // btnUebernehmen
            // 
            this.btnUebernehmen.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnUebernehmen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUebernehmen.Location = new System.Drawing.Point(8, 306);
            this.btnUebernehmen.Name = "btnUebernehmen";
            this.btnUebernehmen.Size = new System.Drawing.Size(98, 23);
            this.btnUebernehmen.TabIndex = 25;
            this.btnUebernehmen.Text = "&Schließen";
            this.btnUebernehmen.Click += new System.EventHandler(this.btnUebernehmen_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnAbbrechen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAbbrechen.Location = new System.Drawing.Point(112, 306);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(88, 23);
            this.btnAbbrechen.TabIndex = 26;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // btnLogdateiLoeschen
            // 
            this.btnLogdateiLoeschen.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnLogdateiLoeschen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogdateiLoeschen.Location = new System.Drawing.Point(304, 306);
            this.btnLogdateiLoeschen.Name = "btnLogdateiLoeschen";
            this.btnLogdateiLoeschen.Size = new System.Drawing.Size(116, 24);
            this.btnLogdateiLoeschen.TabIndex = 28;
            this.btnLogdateiLoeschen.Text = "Logdatei löschen";
            this.btnLogdateiLoeschen.Click += new System.EventHandler(this.btnLogdateiLoeschen_Click);
            // 
            // btnLogdatei
            // 
            this.btnLogdatei.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnLogdatei.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogdatei.Location = new System.Drawing.Point(208, 306);
            this.btnLogdatei.Name = "btnLogdatei";
            this.btnLogdatei.Size = new System.Drawing.Size(88, 24);
            this.btnLogdatei.TabIndex = 27;
            this.btnLogdatei.Text = "Logdatei";
            this.btnLogdatei.Click += new System.EventHandler(this.btnLogdatei_Click);
            // 
            // btnLogdateiScannen
            // 
            this.btnLogdateiScannen.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnLogdateiScannen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogdateiScannen.Location = new System.Drawing.Point(440, 306);
            this.btnLogdateiScannen.Name = "btnLogdateiScannen";
            this.btnLogdateiScannen.Size = new System.Drawing.Size(128, 24);
            this.btnLogdateiScannen.TabIndex = 29;
            this.btnLogdateiScannen.Text = "Logdatei Scannen";
            this.btnLogdateiScannen.Click += new System.EventHandler(this.btnLogdateiScannen_Click);
            // 
            // btnLogdateiScannenLoeschen
            // 
            this.btnLogdateiScannenLoeschen.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnLogdateiScannenLoeschen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogdateiScannenLoeschen.Location = new System.Drawing.Point(576, 306);
            this.btnLogdateiScannenLoeschen.Name = "btnLogdateiScannenLoeschen";
            this.btnLogdateiScannenLoeschen.Size = new System.Drawing.Size(176, 24);
            this.btnLogdateiScannenLoeschen.TabIndex = 30;
            this.btnLogdateiScannenLoeschen.Text = "Logdatei Scannen löschen";
            this.btnLogdateiScannenLoeschen.Click += new System.EventHandler(this.btnLogdateiScannenLoeschen_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtTimeout);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txtTryCounter);
            this.groupBox1.Location = new System.Drawing.Point(12, 188);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(292, 88);
            this.groupBox1.TabIndex = 37;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Aus Ixvoro.ini";
            // 
            // EinstellungsInfos
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(984, 335);
            this.Controls.Add(this.btnLogdateiScannenLoeschen);
            this.Controls.Add(this.btnLogdateiScannen);
            this.Controls.Add(this.btnLogdateiLoeschen);
            this.Controls.Add(this.btnLogdatei);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnUebernehmen);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EinstellungsInfos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Erweiterte Einstellungen";
            this.Load += new System.EventHandler(this.EinstellungsInfos_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void btnUebernehmen_Click(object sender, System.EventArgs e)
        {
            // Validation stops at the first failing check and keeps the dialog open, so nothing is
            // saved until every check passes. Only the presence of a wait time is checked; this
            // handler does not store its value, which stays in the public text box.
            if(txtwaitWatchingTimeReadOnly.Text.Length==0)
            {
                MessageSingleton.getInstance().ShowErrorBox("Sie haben noch keinen gültiges Wert eingegeben!");
                return;
            }
            if(txtAnzLogeintraege.Text.Length==0)
            {
                MessageSingleton.getInstance().ShowErrorBox("Sie haben noch keinen gültiges Wert als Anzahl der Logeinträge eingegeben!");
                return;
            }

            // The static field changes only after this check passes, so entering 0 leaves the
            // previous maximum in place.
            if(Convert.ToInt32(txtAnzLogeintraege.Text)<=0)
            {
                MessageSingleton.getInstance().ShowErrorBox("Sie haben noch keinen gültiges Wert als Anzahl der Logeinträge eingegeben!");
                return;
            }
            Constanten.MAX_PROT_EINTRAEGE = Convert.ToInt32(txtAnzLogeintraege.Text);

            // The log level is saved before the Ixvoro.ini values and independently of them. A
            // failure while saving it is only logged, and the dialog still closes.
            writeDebugEntry(cboDebug.SelectedIndex);

            // An empty box means leave the Ixvoro.ini entry untouched, not clear it.
            if(txtTryCounter.Text.Length!=0)
            {
                IxvoroToolSingleton.getInstance().setIxvoroIniString("MAX_TRYSENDECOUNTER", txtTryCounter.Text, "1");
            }

            if(txtTimeout.Text.Length != 0)
            {
                IxvoroToolSingleton.getInstance().setIxvoroIniString("TIMEOUT", txtTimeout.Text, "600");
            }

            Close();
        }

        private void btnLogdatei_Click(object sender, System.EventArgs e)
        {
            try 
            {
                // The log is shown only when the password dialog reports a valid entry through
                // isEntry; cancelling returns without a message.
                using OnlyPasswort pass = new OnlyPasswort();
                pass.ShowDialog(this);
                if (!pass.isEntry) return;

                using LogBuch logbuch = new LogBuch();
                // The path is built by plain concatenation, so the log directory text must end
                // with a separator; for example "Logs\" gives "Logs\TORDEREL.IXVORO.txt".
                logbuch.ShowLogbuch(lblLogpfad.Text + "TORDEREL.IXVORO.txt");
            
            }
            catch (Exception     ex)
            {
                log.Log(" Einstellungen->btnLogdatei_Click(: ", ex);
                MessageSingleton.getInstance().ShowWarningBox("Logdatei konnte nicht gelesen werden. Fehler: " + ex);
            }
        }

        private void btnLogdateiLoeschen_Click(object sender, System.EventArgs e)
        {
            // Builds the path the same way as btnLogdatei_Click, so both handlers act on the same
            // file.
            FileUtilities.DeleteFromHardDisk(lblLogpfad.Text + "TORDEREL.IXVORO.txt");
            MessageSingleton.getInstance().ShowWarningBox("Logdatei erfolgreich gelöscht!");
        }

        private void EinstellungsInfos_Load(object sender, System.EventArgs e)
        {
            //Vorbelegen des Infofeldes des Programmpfades ...
            lblDatenpfad.Text = myComponent.getDataDir();
            lblProogrammpfad.Text = myComponent.getProgDir();
            lblLogpfad.Text = myComponent.getLogDir();
        
            IHttpTransfer trans = (IHttpTransfer)MyServiceProvider.getInstance().GetService(typeof(IHttpTransfer));
            // Count of sent files as the transfer service reports it when the dialog loads; it is
            // not refreshed while the dialog stays open.
            lblAnzDateien.Text = Convert.ToString(trans.getFileCount());

            // readDebugEntry returns a combo index; for example, a stored level of 30 selects
            // index 3, "Information".
            cboDebug.SelectedIndex = readDebugEntry();
        }

        private void txtwaitWatchingTimeReadOnly_InvalidInput(string invalidText)
        {
            MessageSingleton.getInstance().ShowErrorBox("Ungültiger Wert: " + invalidText);
        }

        private void anzLogeintraege_InvalidInput(string invalidText)
        {
            MessageSingleton.getInstance().ShowErrorBox("Ungültiger Wert: " + invalidText);
        }

        private void btnAbbrechen_Click(object sender, System.EventArgs e)
        {
            // Nothing from the controls is saved on this path.
            isAbbrechen = true;
            Close();
        }

        private void btnLogXml_Click(object sender, System.EventArgs e)
        {
            writeDebugEntry(cboDebug.SelectedIndex);
        }

        private void writeDebugEntry(int val)
        {
            try
            {
                XmlDocument confFile = new XmlDocument() ;
                // With no resolver, Load does not fetch external DTDs or entities that the config
                // file refers to.
                confFile.XmlResolver = null;
                string path = Path.Combine(myComponent.getProgDir(), ConfigFileName);
                confFile.Load(path);

                // Only the first Level element under any Logging/Domain, in document order, is
                // changed. If none exists, nothing is saved and no message is shown.
                string xPath = "//Logging/Domain/Level";
                XmlNode lvlNode = confFile.SelectSingleNode(xPath);
                if(lvlNode!=null)
                {
                    // Index 0 ("Aus") is stored as 0 and every other index as ten times the index;
                    // for example, "Warnung" at index 2 is written as 20.
                    if(val==0) //Aus Default
                    {
                        lvlNode.InnerText = Convert.ToString(val);
                    }
                    else //Levels
                    {
                        lvlNode.InnerText = Convert.ToString(val * 10);
                    }
                    confFile.Save(path);
                }
            }
            catch (Exception ex)
            {
                // Failures such as a missing or malformed file or an unwritable path are only
                // logged at Notify level, so the user sees no error.
                log.Log( LevTypes.Notify, "Der Logeintrag konnte nicht gespeichert werden. Wert: "+val, ex);
            }
        }

        private int readDebugEntry()
        {
            try
            {
                XmlDocument confFile = new XmlDocument() ;
                confFile.XmlResolver = null;
                string path = Path.Combine(myComponent.getProgDir(), ConfigFileName);

                confFile.Load(path);
                string xPath = "//Logging/Domain/Level";
                XmlNode lvlNode = confFile.SelectSingleNode(xPath);
                if(lvlNode!=null)
                {
                    // Reverses writeDebugEntry: the stored number is divided by ten with integer
                    // division, so 20 and 25 both map to index 2.
                    int val =Convert.ToInt32(lvlNode.InnerText);
                    if(val==0) //Aus
                    {
                        return 0;
                    }
                    else //Levels
                    {
                        return (int)(val / 10);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Log(LevTypes.Notify, "Der Logeintrag konnte nicht gelesen werden.", ex);
                MessageSingleton.getInstance().ShowErrorBox("Die Log-Einstellung konnte nicht gelesen werden! In der auswahl wird die Standardeinstellung angezeigt.");
            }

            // Reached when the Level node is missing or reading failed; index 1 shows "Fehler" as
            // the default. A missing node gives no message, only this default.
            return 1;
        }


        private void btnLogdateiScannen_Click(object sender, System.EventArgs e)
        {
            try
            {
                using OnlyPasswort pass = new OnlyPasswort();
                pass.ShowDialog(this);
                if (!pass.isEntry) return;

                using LogBuch logbuch = new LogBuch();
                // Same password check and path rule as btnLogdatei_Click, but for the scanning
                // log.
                logbuch.ShowLogbuch(lblLogpfad.Text + "Scanning.log");

            }
            catch (Exception ex)
            {
                log.Log(" Einstellungen->btnLogdatei_Click(: ", ex);
                MessageSingleton.getInstance().ShowWarningBox("Logdatei konnte nicht gelesen werden. Fehler: " + ex);
            }
        }

        private void btnLogdateiScannenLoeschen_Click(object sender, System.EventArgs e)
        {
            // Deletes the scanning log at the same path that btnLogdateiScannen_Click displays.
            FileUtilities.DeleteFromHardDisk(lblLogpfad.Text + "Scanning.log");
            MessageSingleton.getInstance().ShowWarningBox("Logdatei Scannen erfolgreich gelöscht!");
        }
    }
}

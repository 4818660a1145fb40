/*
 * Runs a modal dialog that collects client, receipt type and scan settings, drives a TWAIN scan
 * through an ImgX TWAIN wrapper, and writes the acquired pages as TIFF into a folder resolved from
 * adviser, client and receipt type. Load opens the TWAIN session and restores a seven-character
 * option string from the user registry into the controls. OK stores the selection, applies feeder,
 * pixel type, resolution and duplex to the session and starts acquisition. Page events append to a
 * shared ImgX image and save one file per page or one stapled file. Finish, cancel and error
 * handlers report the outcome through OnScanningFinished.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.IO;
using TORDEREL.Interop.ImgXTwain61;
using TORDEREL.IXVORO.Base;
using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;
using TORDEREL.IXVORO;

namespace TORDEREL.DMS.Scanning
{
	/// <summary>
	/// Keeps this form out of COM type exports; callers use it as a .NET form.
	/// </summary>
	[ComVisible(false)]
    public class ScanForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Result codes passed in LeaveIndexMaskEventArgs: 1 after a completed acquisition, 2 after
        /// cancel, TWAIN error, acquire cancel or driver close.
        /// </summary>
        public static int SCANNING_FINISHED = 1;
        public static int SCANNING_ABBORT = 2;

        /// <summary>
        /// Raised with SCANNING_FINISHED from OnAcquireFinished and with SCANNING_ABBORT from the
        /// cancel and error paths; every raise checks for null first, so a subscriber is not
        /// required.
        /// </summary>
        public delegate void ScanFinishedEventHandler(object sender, LeaveIndexMaskEventArgs e);
        public event ScanFinishedEventHandler OnScanningFinished;

        /// <summary>
        /// Static, so the ini lookup in Scaneinstellung_Load runs once per process and later
        /// dialogs reuse the parsed values.
        /// </summary>
        private static bool m_bIsDPIInit = false;
        /// <summary>
        /// Default resolutions in dpi for black-and-white and colour, Normal and Fein. Load may
        /// replace each one from the ini key of the same name, and getResolution snaps them to a
        /// value the scanner offers before they reach txtDPI.
        /// </summary>
        private static int DEF_BW_RESOLUTION_NORMAL = 200;
        private static int DEF_BW_RESOLUTION_FEIN = 300;
        private static int DEF_RGB_RESOLUTION_NORMAL = 150;
        private static int DEF_RGB_RESOLUTION_FEIN = 250;

        #region Register Keys
        /// <summary>
        /// Registry value names under which saveRegistry stores the last adviser, client, client
        /// name and receipt type.
        /// </summary>
        private const string REGKEY_BERATER = "ScanDialogBerater";
        private const string REGKEY_MANDANT = "ScanDialogMandant";
        private const string REGKEY_NAME = "ScanDialogMandantname";
        private const string REGKEY_BELEGTYP = "ScanDialogBelegtyp";
        private const string REGKEY_AUFTRAGID = "ScanDialogAuftragID";
        #endregion

        #region Private Member
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdAbbrechen;
        private System.ComponentModel.Container components;
        private object m_objOCR;
        /// <summary>
        /// TWAIN session wrapper; opened in Load, SelectScanner and OnCanCloseTwain, closed after
        /// a failed page, on finish, cancel and closing, and released as a COM object in
        /// Scaneinstellung_Closed.
        /// </summary>
        private ImgXTwainClass m_objTwain;
        /// <summary>
        /// Serialises the unique-name lookup in OnImageAcquired together with the save that follows
        /// it.
        /// </summary>
        private object _lockObject = new object();
        /// <summary>
        /// Collects the acquired pages of a run (cleared as one starts); saveImage always exports
        /// this whole image, and in stapled mode it is exported again to the same file as each
        /// page arrives.
        /// </summary>
        private ImgX6.ImgX m_objImage;
        /// <summary>
        /// Resolutions the scanner reports, fetched on the first successful getResolution call and
        /// reused afterwards.
        /// </summary>
        private int[] arrResources;
        /// <summary>
        /// Client name that has no text box of its own; it is copied into objDocument, the registry
        /// and the scan folder lookup.
        /// </summary>
        private string strMandantenname = "";
        /// <summary>
        /// Scan folder; once set through Path it always ends in a backslash, so file names can be
        /// appended directly.
        /// </summary>
        private string m_strPath;
        /// <summary>
        /// Target file of the stapled mode, chosen on the first page of a run and reused for every
        /// later page.
        /// </summary>
        private string saveFileName;


        private VerschlagwortungFach m_document;
        private string m_DesktopLink;

        private System.Windows.Forms.Button cmdStandard;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkOCR;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton optNormal;
        private System.Windows.Forms.RadioButton optFein;
        private System.Windows.Forms.CheckBox chkDialog;
        private System.Windows.Forms.CheckBox chkMultiTiff;
        private System.Windows.Forms.CheckBox chkDoppelseitig;
        private System.Windows.Forms.GroupBox grpBildmodus;
        private System.Windows.Forms.RadioButton optSchwarzWeiss;
        private System.Windows.Forms.RadioButton optFarbe;
        private System.Windows.Forms.GroupBox grpScantyp;
        private System.Windows.Forms.RadioButton optEinzug;
        private System.Windows.Forms.RadioButton optFlachbett;
        private System.Windows.Forms.Button cmdScannerAuswahl;
        private System.Windows.Forms.TextBox txtScanner;
        private System.Windows.Forms.Label lblScanner;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Gates the OCR branch of OnAcquireFinished together with the OCR and stapling check
        /// boxes.
        /// </summary>
        private bool m_blnOCRVorhanden;
        private System.Windows.Forms.Button btnDesktop;
        private System.Windows.Forms.Label lblVerknuepfung;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblBerater;
        private System.Windows.Forms.TextBox txtBerater;
        private System.Windows.Forms.Label lblMandant;
        private System.Windows.Forms.TextBox txtBelegtypen;
        private System.Windows.Forms.Label lblBelegtypen;
        private System.Windows.Forms.TextBox txtMandant;
        private System.Windows.Forms.Button cmdMandatenAuswahl;
        private System.Windows.Forms.Button cmdBelegtypAuswahl;
        private AxBEVIDISP.AxBEVI_Viewer axBEVI_Viewer1;
        /// <summary>
        /// Per-user settings store: holds the option string under the value name Scan and the last
        /// selection under the REGKEY names.
        /// </summary>
        private IMyRegistry myRegistry;
        private IMyComponent myComponent;
        private IAuswahlDialogs myAuswahlDialog;
        private System.Windows.Forms.Button cmdHilfe;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDPI;
        private System.Windows.Forms.TextBox textBox1;

        #endregion
        /// <summary>
        /// Builds the controls, fetches the services and creates the image and TWAIN objects; the
        /// TWAIN events drive the scan. Without the TWAIN component m_objTwain stays null, which
        /// Load reports.
        /// </summary>
        public ScanForm()
        {
            InitializeComponent();
            myRegistry = (IMyRegistry)MyServiceProvider.getInstance().GetService(typeof(IMyRegistry));
            myComponent = (IMyComponent)MyServiceProvider.getInstance().GetService(typeof(IMyComponent));
            m_objImage = new ImgX6.ImgXClass();
            try
            {
                m_objTwain = new ImgXTwainClass();
                m_objTwain.ImageAcquired += new __ImgXTwain_ImageAcquiredEventHandler(OnImageAcquired);
                m_objTwain.AcquireFinished += new __ImgXTwain_AcquireFinishedEventHandler(OnAcquireFinished);
                m_objTwain.AcquireCanceled += new __ImgXTwain_AcquireCanceledEventHandler(OnAcquireCanceled);
                m_objTwain.TwainError += new __ImgXTwain_TwainErrorEventHandler(OnTwainError);
                m_objTwain.CanCloseTwain += new __ImgXTwain_CanCloseTwainEventHandler(OnCanCloseTwain);
            }
            catch (System.Exception e1)
            {
                ScanLog.WriteLog("Exception: " + e1.Message);
                m_objTwain = null;
            }
        }
        /// <summary>
        /// Creates and lays out all controls and wires their events. The checked states set here
        /// (Normal, black-and-white, feeder) apply until initScanDialog loads the stored options,
        /// and the CheckedChanged handlers wired here keep txtDPI and the stapling rule in step
        /// with the controls.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof(ScanForm) );
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdAbbrechen = new System.Windows.Forms.Button();
            this.cmdStandard = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmdBelegtypAuswahl = new System.Windows.Forms.Button();
            this.cmdMandatenAuswahl = new System.Windows.Forms.Button();
            this.lblBerater = new System.Windows.Forms.Label();
            this.txtBerater = new System.Windows.Forms.TextBox();
            this.lblMandant = new System.Windows.Forms.Label();
            this.txtMandant = new System.Windows.Forms.TextBox();
            this.txtBelegtypen = new System.Windows.Forms.TextBox();
            this.lblBelegtypen = new System.Windows.Forms.Label();
            this.btnDesktop = new System.Windows.Forms.Button();
            this.lblVerknuepfung = new System.Windows.Forms.Label();
            this.chkOCR = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtDPI = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.optNormal = new System.Windows.Forms.RadioButton();
            this.optFein = new System.Windows.Forms.RadioButton();
            this.chkDialog = new System.Windows.Forms.CheckBox();
            this.chkMultiTiff = new System.Windows.Forms.CheckBox();
            this.chkDoppelseitig = new System.Windows.Forms.CheckBox();
            this.grpBildmodus = new System.Windows.Forms.GroupBox();
            this.optSchwarzWeiss = new System.Windows.Forms.RadioButton();
            this.optFarbe = new System.Windows.Forms.RadioButton();
            this.grpScantyp = new System.Windows.Forms.GroupBox();
            this.optEinzug = new System.Windows.Forms.RadioButton();
            this.optFlachbett = new System.Windows.Forms.RadioButton();
            this.cmdScannerAuswahl = new System.Windows.Forms.Button();
            this.txtScanner = new System.Windows.Forms.TextBox();
            this.lblScanner = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.axBEVI_Viewer1 = new AxBEVIDISP.AxBEVI_Viewer();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmdHilfe = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpBildmodus.SuspendLayout();
            this.grpScantyp.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axBEVI_Viewer1)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cmdOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdOK.Location = new System.Drawing.Point(8, 8);
            this.cmdOK.Name = "cmdOK";
            this.helpProvider1.SetShowHelp( this.cmdOK, false );
            this.cmdOK.Size = new System.Drawing.Size(80, 23);
            this.cmdOK.TabIndex = 0;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            this.cmdOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.cmdOK_HelpRequested);
            // 
            // cmdAbbrechen
            // 
            this.cmdAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdAbbrechen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cmdAbbrechen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdAbbrechen.Location = new System.Drawing.Point(96, 8);
            this.cmdAbbrechen.Name = "cmdAbbrechen";
            this.helpProvider1.SetShowHelp( this.cmdAbbrechen, false );
            this.cmdAbbrechen.Size = new System.Drawing.Size(80, 23);
            this.cmdAbbrechen.TabIndex = 1;
            this.cmdAbbrechen.Text = "Abbrechen";
            this.cmdAbbrechen.Click += new System.EventHandler(this.cmdAbbrechen_Click);
            this.cmdAbbrechen.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.cmdAbbrechen_HelpRequested);
            // 
            // cmdStandard
            // 
            this.cmdStandard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdStandard.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cmdStandard.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdStandard.Location = new System.Drawing.Point(184, 8);
            this.cmdStandard.Name = "cmdStandard";
            this.helpProvider1.SetShowHelp( this.cmdStandard, false );
            this.cmdStandard.Size = new System.Drawing.Size(80, 23);
            this.cmdStandard.TabIndex = 2;
            this.cmdStandard.Text = "Standard";
            this.cmdStandard.Click += new System.EventHandler(this.cmdStandard_Click);
            this.cmdStandard.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.cmdStandard_HelpRequested);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "D:\\IXVORO\\BelegTransfer 3.0\\bin\\Scan-Modul.chm";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.btnDesktop);
            this.panel1.Controls.Add(this.lblVerknuepfung);
            this.panel1.Controls.Add(this.chkOCR);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.chkDialog);
            this.panel1.Controls.Add(this.chkMultiTiff);
            this.panel1.Controls.Add(this.chkDoppelseitig);
            this.panel1.Controls.Add(this.grpBildmodus);
            this.panel1.Controls.Add(this.grpScantyp);
            this.panel1.Location = new System.Drawing.Point(0, 32);
            this.panel1.Name = "panel1";
            this.helpProvider1.SetShowHelp( this.panel1, false );
            this.panel1.Size = new System.Drawing.Size(360, 380);
            this.panel1.TabIndex = 21;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmdBelegtypAuswahl);
            this.groupBox2.Controls.Add(this.cmdMandatenAuswahl);
            this.groupBox2.Controls.Add(this.lblBerater);
            this.groupBox2.Controls.Add(this.txtBerater);
            this.groupBox2.Controls.Add(this.lblMandant);
            this.groupBox2.Controls.Add(this.txtMandant);
            this.groupBox2.Controls.Add(this.txtBelegtypen);
            this.groupBox2.Controls.Add(this.lblBelegtypen);
            this.helpProvider1.SetHelpKeyword( this.groupBox2, "3002" );
            this.helpProvider1.SetHelpNavigator( this.groupBox2, System.Windows.Forms.HelpNavigator.KeywordIndex );
            this.groupBox2.Location = new System.Drawing.Point(8, 8);
            this.groupBox2.Name = "groupBox2";
            this.helpProvider1.SetShowHelp( this.groupBox2, true );
            this.groupBox2.Size = new System.Drawing.Size(352, 80);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Belegtyp";
            // 
            // cmdBelegtypAuswahl
            // 
            this.cmdBelegtypAuswahl.Image = ((System.Drawing.Image)(resources.GetObject("cmdBelegtypAuswahl.Image")));
            this.cmdBelegtypAuswahl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdBelegtypAuswahl.Location = new System.Drawing.Point(317, 52);
            this.cmdBelegtypAuswahl.Name = "cmdBelegtypAuswahl";
            this.helpProvider1.SetShowHelp( this.cmdBelegtypAuswahl, false );
            this.cmdBelegtypAuswahl.Size = new System.Drawing.Size(22, 22);
            this.cmdBelegtypAuswahl.TabIndex = 76;
            this.cmdBelegtypAuswahl.Click += new System.EventHandler(this.cmdBelegtypAuswahl_Click);
            // 
            // cmdMandatenAuswahl
            // 
            this.cmdMandatenAuswahl.Image = ((System.Drawing.Image)(resources.GetObject("cmdMandatenAuswahl.Image")));
            this.cmdMandatenAuswahl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdMandatenAuswahl.Location = new System.Drawing.Point(226, 24);
            this.cmdMandatenAuswahl.Name = "cmdMandatenAuswahl";
            this.helpProvider1.SetShowHelp( this.cmdMandatenAuswahl, false );
            this.cmdMandatenAuswahl.Size = new System.Drawing.Size(22, 22);
            this.cmdMandatenAuswahl.TabIndex = 75;
            this.cmdMandatenAuswahl.Click += new System.EventHandler(this.cmdMandatenAuswahl_Click);
            // 
            // lblBerater
            // 
            this.lblBerater.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBerater.Location = new System.Drawing.Point(8, 24);
            this.lblBerater.Name = "lblBerater";
            this.helpProvider1.SetShowHelp( this.lblBerater, false );
            this.lblBerater.Size = new System.Drawing.Size(56, 16);
            this.lblBerater.TabIndex = 73;
            this.lblBerater.Text = "Berater:";
            this.lblBerater.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtBerater
            // 
            this.txtBerater.Location = new System.Drawing.Point(64, 24);
            this.txtBerater.Name = "txtBerater";
            this.txtBerater.ReadOnly = true;
            this.helpProvider1.SetShowHelp( this.txtBerater, false );
            this.txtBerater.Size = new System.Drawing.Size(52, 20);
            this.txtBerater.TabIndex = 74;
            this.txtBerater.TabStop = false;
            this.txtBerater.Text = "";
            // 
            // lblMandant
            // 
            this.lblMandant.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMandant.Location = new System.Drawing.Point(124, 24);
            this.lblMandant.Name = "lblMandant";
            this.helpProvider1.SetShowHelp( this.lblMandant, false );
            this.lblMandant.Size = new System.Drawing.Size(56, 16);
            this.lblMandant.TabIndex = 71;
            this.lblMandant.Text = "Mandant:";
            this.lblMandant.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtMandant
            // 
            this.txtMandant.Location = new System.Drawing.Point(184, 24);
            this.txtMandant.Name = "txtMandant";
            this.txtMandant.ReadOnly = true;
            this.helpProvider1.SetShowHelp( this.txtMandant, false );
            this.txtMandant.Size = new System.Drawing.Size(40, 20);
            this.txtMandant.TabIndex = 72;
            this.txtMandant.TabStop = false;
            this.txtMandant.Text = "";
            // 
            // txtBelegtypen
            // 
            this.txtBelegtypen.Location = new System.Drawing.Point(60, 52);
            this.txtBelegtypen.Name = "txtBelegtypen";
            this.txtBelegtypen.ReadOnly = true;
            this.helpProvider1.SetShowHelp( this.txtBelegtypen, false );
            this.txtBelegtypen.Size = new System.Drawing.Size(256, 20);
            this.txtBelegtypen.TabIndex = 70;
            this.txtBelegtypen.Text = "";
            // 
            // lblBelegtypen
            // 
            this.lblBelegtypen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBelegtypen.Location = new System.Drawing.Point(4, 52);
            this.lblBelegtypen.Name = "lblBelegtypen";
            this.helpProvider1.SetShowHelp( this.lblBelegtypen, false );
            this.lblBelegtypen.Size = new System.Drawing.Size(56, 20);
            this.lblBelegtypen.TabIndex = 69;
            this.lblBelegtypen.Text = "Belegtyp:";
            this.lblBelegtypen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDesktop
            // 
            this.btnDesktop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnDesktop.Image = ((System.Drawing.Image)(resources.GetObject("btnDesktop.Image")));
            this.btnDesktop.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnDesktop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDesktop.Location = new System.Drawing.Point(8, 332);
            this.btnDesktop.Name = "btnDesktop";
            this.helpProvider1.SetShowHelp( this.btnDesktop, false );
            this.btnDesktop.Size = new System.Drawing.Size(120, 40);
            this.btnDesktop.TabIndex = 8;
            this.btnDesktop.Text = "  &Verknüpfung erstellen";
            this.btnDesktop.Click += new System.EventHandler(this.btnDesktop_Click);
            // 
            // lblVerknuepfung
            // 
            this.lblVerknuepfung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblVerknuepfung.Location = new System.Drawing.Point(136, 336);
            this.lblVerknuepfung.Name = "lblVerknuepfung";
            this.helpProvider1.SetShowHelp( this.lblVerknuepfung, false );
            this.lblVerknuepfung.Size = new System.Drawing.Size(224, 32);
            this.lblVerknuepfung.TabIndex = 9;
            this.lblVerknuepfung.Text = "Verknüpfung zu dieser Voreinstellung auf dem Windows-Desktop erstellen";
            // 
            // chkOCR
            // 
            this.chkOCR.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkOCR.Location = new System.Drawing.Point(192, 300);
            this.chkOCR.Name = "chkOCR";
            this.helpProvider1.SetShowHelp( this.chkOCR, false );
            this.chkOCR.Size = new System.Drawing.Size(240, 24);
            this.chkOCR.TabIndex = 5;
            this.chkOCR.Text = "OCR-Erkennung";
            this.chkOCR.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtDPI);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.optNormal);
            this.groupBox1.Controls.Add(this.optFein);
            this.helpProvider1.SetHelpKeyword( this.groupBox1, "3000" );
            this.helpProvider1.SetHelpNavigator( this.groupBox1, System.Windows.Forms.HelpNavigator.KeywordIndex );
            this.groupBox1.Location = new System.Drawing.Point(8, 160);
            this.groupBox1.Name = "groupBox1";
            this.helpProvider1.SetShowHelp( this.groupBox1, true );
            this.groupBox1.Size = new System.Drawing.Size(172, 80);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Auflösung (dpi)";
            this.groupBox1.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.groupBox1_HelpRequested);
            // 
            // txtDPI
            // 
            this.txtDPI.Location = new System.Drawing.Point(104, 52);
            this.txtDPI.Name = "txtDPI";
            this.txtDPI.ReadOnly = true;
            this.helpProvider1.SetShowHelp( this.txtDPI, false );
            this.txtDPI.Size = new System.Drawing.Size(28, 20);
            this.txtDPI.TabIndex = 73;
            this.txtDPI.TabStop = false;
            this.txtDPI.Text = "";
            this.txtDPI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(104, 32);
            this.label1.Name = "label1";
            this.helpProvider1.SetShowHelp( this.label1, false );
            this.label1.Size = new System.Drawing.Size(32, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "DPI:";
            // 
            // optNormal
            // 
            this.optNormal.Checked = true;
            this.optNormal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.optNormal.Location = new System.Drawing.Point(8, 24);
            this.optNormal.Name = "optNormal";
            this.helpProvider1.SetShowHelp( this.optNormal, false );
            this.optNormal.Size = new System.Drawing.Size(80, 24);
            this.optNormal.TabIndex = 0;
            this.optNormal.TabStop = true;
            this.optNormal.Text = "Normal";
            this.optNormal.CheckedChanged += new System.EventHandler(optNormal_CheckedChanged);
            // 
            // optFein
            // 
            this.optFein.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.optFein.Location = new System.Drawing.Point(8, 48);
            this.optFein.Name = "optFein";
            this.helpProvider1.SetShowHelp( this.optFein, false );
            this.optFein.Size = new System.Drawing.Size(80, 24);
            this.optFein.TabIndex = 1;
            this.optFein.Text = "Fein";
            this.optFein.CheckedChanged += new System.EventHandler(optFein_CheckedChanged);
            // 
            // chkDialog
            // 
            this.chkDialog.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkDialog.Location = new System.Drawing.Point(8, 300);
            this.chkDialog.Name = "chkDialog";
            this.helpProvider1.SetShowHelp( this.chkDialog, false );
            this.chkDialog.Size = new System.Drawing.Size(240, 24);
            this.chkDialog.TabIndex = 6;
            this.chkDialog.Text = "Scannertreiberdialog anzeigen";
            this.chkDialog.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.chkDialog_HelpRequested);
            // 
            // chkMultiTiff
            // 
            this.chkMultiTiff.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkMultiTiff.Location = new System.Drawing.Point(8, 276);
            this.chkMultiTiff.Name = "chkMultiTiff";
            this.helpProvider1.SetShowHelp( this.chkMultiTiff, false );
            this.chkMultiTiff.Size = new System.Drawing.Size(272, 24);
            this.chkMultiTiff.TabIndex = 4;
            this.chkMultiTiff.Text = "Eingescannte Seiten zusammenheften";
            this.chkMultiTiff.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.chkMultiTiff_HelpRequested);
            this.chkMultiTiff.CheckedChanged += new System.EventHandler(chkMultiTiff_CheckedChanged);
            // 
            // chkDoppelseitig
            // 
            this.chkDoppelseitig.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkDoppelseitig.Location = new System.Drawing.Point(8, 252);
            this.chkDoppelseitig.Name = "chkDoppelseitig";
            this.helpProvider1.SetShowHelp( this.chkDoppelseitig, false );
            this.chkDoppelseitig.Size = new System.Drawing.Size(272, 24);
            this.chkDoppelseitig.TabIndex = 3;
            this.chkDoppelseitig.Text = "Vorder- und Rückseite scannen";
            this.chkDoppelseitig.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.chkDoppelseitig_HelpRequested);
            this.chkDoppelseitig.CheckedChanged += new System.EventHandler(chkDoppelseitig_CheckedChanged);
            // 
            // grpBildmodus
            // 
            this.grpBildmodus.Controls.Add(this.optSchwarzWeiss);
            this.grpBildmodus.Controls.Add(this.optFarbe);
            this.helpProvider1.SetHelpKeyword( this.grpBildmodus, "3001" );
            this.helpProvider1.SetHelpNavigator( this.grpBildmodus, System.Windows.Forms.HelpNavigator.KeywordIndex );
            this.grpBildmodus.Location = new System.Drawing.Point(188, 160);
            this.grpBildmodus.Name = "grpBildmodus";
            this.helpProvider1.SetShowHelp( this.grpBildmodus, true );
            this.grpBildmodus.Size = new System.Drawing.Size(168, 80);
            this.grpBildmodus.TabIndex = 1;
            this.grpBildmodus.TabStop = false;
            this.grpBildmodus.Text = "Bildmodus";
            this.grpBildmodus.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.grpBildmodus_HelpRequested);
            // 
            // optSchwarzWeiss
            // 
            this.optSchwarzWeiss.Checked = true;
            this.optSchwarzWeiss.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.optSchwarzWeiss.Location = new System.Drawing.Point(44, 24);
            this.optSchwarzWeiss.Name = "optSchwarzWeiss";
            this.helpProvider1.SetShowHelp( this.optSchwarzWeiss, false );
            this.optSchwarzWeiss.TabIndex = 0;
            this.optSchwarzWeiss.TabStop = true;
            this.optSchwarzWeiss.Text = "Schwarz/Weiß";
            this.optSchwarzWeiss.CheckedChanged += new System.EventHandler(optSchwarzWeiss_CheckedChanged);
            // 
            // optFarbe
            // 
            this.optFarbe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.optFarbe.Location = new System.Drawing.Point(44, 48);
            this.optFarbe.Name = "optFarbe";
            this.helpProvider1.SetShowHelp( this.optFarbe, false );
            this.optFarbe.Size = new System.Drawing.Size(56, 24);
            this.optFarbe.TabIndex = 1;
            this.optFarbe.Text = "Farbe";
            this.optFarbe.CheckedChanged += new System.EventHandler(optFarbe_CheckedChanged);
            // 
            // grpScantyp
            // 
            this.grpScantyp.Controls.Add(this.optEinzug);
            this.grpScantyp.Controls.Add(this.optFlachbett);
            this.helpProvider1.SetHelpKeyword( this.grpScantyp, "3002" );
            this.helpProvider1.SetHelpNavigator( this.grpScantyp, System.Windows.Forms.HelpNavigator.KeywordIndex );
            this.grpScantyp.Location = new System.Drawing.Point(8, 96);
            this.grpScantyp.Name = "grpScantyp";
            this.helpProvider1.SetShowHelp( this.grpScantyp, true );
            this.grpScantyp.Size = new System.Drawing.Size(348, 56);
            this.grpScantyp.TabIndex = 0;
            this.grpScantyp.TabStop = false;
            this.grpScantyp.Text = "Scan-Typ";
            this.grpScantyp.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.grpScantyp_HelpRequested);
            // 
            // optEinzug
            // 
            this.optEinzug.Checked = true;
            this.optEinzug.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.optEinzug.Location = new System.Drawing.Point(8, 24);
            this.optEinzug.Name = "optEinzug";
            this.helpProvider1.SetShowHelp( this.optEinzug, false );
            this.optEinzug.Size = new System.Drawing.Size(200, 24);
            this.optEinzug.TabIndex = 0;
            this.optEinzug.TabStop = true;
            this.optEinzug.Text = "automatischer Dokumenteneinzug";
            // 
            // optFlachbett
            // 
            this.optFlachbett.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.optFlachbett.Location = new System.Drawing.Point(224, 24);
            this.optFlachbett.Name = "optFlachbett";
            this.helpProvider1.SetShowHelp( this.optFlachbett, false );
            this.optFlachbett.TabIndex = 1;
            this.optFlachbett.Text = "Flachbett";
            // 
            // cmdScannerAuswahl
            // 
            this.cmdScannerAuswahl.Image = ((System.Drawing.Image)(resources.GetObject("cmdScannerAuswahl.Image")));
            this.cmdScannerAuswahl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdScannerAuswahl.Location = new System.Drawing.Point(329, 8);
            this.cmdScannerAuswahl.Name = "cmdScannerAuswahl";
            this.helpProvider1.SetShowHelp( this.cmdScannerAuswahl, false );
            this.cmdScannerAuswahl.Size = new System.Drawing.Size(22, 22);
            this.cmdScannerAuswahl.TabIndex = 2;
            this.cmdScannerAuswahl.Click += new System.EventHandler(this.cmdScannerAuswahl_Click);
            this.cmdScannerAuswahl.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.txtScanner_HelpRequested);
            // 
            // txtScanner
            // 
            this.txtScanner.Location = new System.Drawing.Point(56, 8);
            this.txtScanner.Name = "txtScanner";
            this.txtScanner.ReadOnly = true;
            this.helpProvider1.SetShowHelp( this.txtScanner, false );
            this.txtScanner.Size = new System.Drawing.Size(272, 20);
            this.txtScanner.TabIndex = 1;
            this.txtScanner.Text = "";
            this.txtScanner.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.txtScanner_HelpRequested);
            // 
            // lblScanner
            // 
            this.lblScanner.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblScanner.Location = new System.Drawing.Point(8, 8);
            this.lblScanner.Name = "lblScanner";
            this.helpProvider1.SetShowHelp( this.lblScanner, false );
            this.lblScanner.Size = new System.Drawing.Size(64, 24);
            this.lblScanner.TabIndex = 0;
            this.lblScanner.Text = "Scanner:";
            this.lblScanner.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Controls.Add( this.txtStatus);
            this.panel2.Controls.Add( this.lblStatus);
            this.panel2.Controls.Add( this.axBEVI_Viewer1);
            this.panel2.Location = new System.Drawing.Point(376, 40);
            this.panel2.Name = "panel2";
            this.helpProvider1.SetShowHelp( this.panel2, false );
            this.panel2.Size = new System.Drawing.Size(184, 296);
            this.panel2.TabIndex = 27;
            // 
            // txtStatus
            // 
            this.txtStatus.Location = new System.Drawing.Point(0, 24);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.helpProvider1.SetShowHelp( this.txtStatus, false );
            this.txtStatus.Size = new System.Drawing.Size(172, 20);
            this.txtStatus.TabIndex = 2;
            this.txtStatus.TabStop = false;
            this.txtStatus.Text = "";
            // 
            // lblStatus
            // 
            this.lblStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblStatus.Location = new System.Drawing.Point(0, 8);
            this.lblStatus.Name = "lblStatus";
            this.helpProvider1.SetShowHelp( this.lblStatus, false );
            this.lblStatus.Size = new System.Drawing.Size(48, 16);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.Text = "Status:";
            // 
            // axBEVI_Viewer1
            // 
			this.axBEVI_Viewer1.ContainingControl = this;
			this.axBEVI_Viewer1.Enabled = true;
			this.axBEVI_Viewer1.Location = new System.Drawing.Point(0, 56);
			this.axBEVI_Viewer1.Name = "axBEVI_Viewer1";
			this.axBEVI_Viewer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axBEVI_Viewer1.OcxState")));
			this.axBEVI_Viewer1.RightToLeft = false;
            this.helpProvider1.SetShowHelp(this.axBEVI_Viewer1, false);
			this.axBEVI_Viewer1.Size = new System.Drawing.Size(172, 240);
			this.axBEVI_Viewer1.TabIndex = 0;
			this.axBEVI_Viewer1.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add( this.cmdOK);
            this.panel3.Controls.Add( this.cmdAbbrechen);
            this.panel3.Controls.Add( this.cmdStandard);
            this.panel3.Controls.Add( this.cmdHilfe);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 412);
            this.panel3.Name = "panel3";
            this.helpProvider1.SetShowHelp( this.panel3, false );
            this.panel3.Size = new System.Drawing.Size(362, 40);
            this.panel3.TabIndex = 29;
            // 
            // cmdHilfe
            // 
            this.cmdHilfe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdHilfe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cmdHilfe.Image = ((System.Drawing.Image)(resources.GetObject("cmdHilfe.Image")));
            this.cmdHilfe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdHilfe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdHilfe.Location = new System.Drawing.Point(272, 8);
            this.cmdHilfe.Name = "cmdHilfe";
            this.helpProvider1.SetShowHelp( this.cmdHilfe, true );
            this.cmdHilfe.Size = new System.Drawing.Size(80, 23);
            this.cmdHilfe.TabIndex = 11;
            this.cmdHilfe.Text = "&Hilfe";
            this.cmdHilfe.Click += new System.EventHandler(this.cmdHilfe_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(120, 48);
            this.textBox1.Name = "textBox1";
            this.helpProvider1.SetShowHelp( this.textBox1, false );
            this.textBox1.Size = new System.Drawing.Size(52, 20);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "";
            // 
            // ScanForm
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.cmdAbbrechen;
            this.ClientSize = new System.Drawing.Size(362, 452);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.cmdScannerAuswahl);
            this.Controls.Add(this.txtScanner);
            this.Controls.Add(this.lblScanner);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.helpProvider1.SetHelpKeyword( this, "Belege scannen" );
            this.helpProvider1.SetHelpNavigator( this, System.Windows.Forms.HelpNavigator.KeywordIndex );
            this.helpProvider1.SetHelpString( this, "" );
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScanForm";
            this.helpProvider1.SetShowHelp( this, true );
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Scannen";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Scaneinstellung_Closing);
            this.Load += new System.EventHandler(this.Scaneinstellung_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.Scaneinstellung_HelpRequested);
            this.Closed += new System.EventHandler(this.Scaneinstellung_Closed);
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.grpBildmodus.ResumeLayout(false);
            this.grpScantyp.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axBEVI_Viewer1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #region Properties
        /// <summary>
        /// Write-only. An empty value keeps the previous folder; the trailing backslash is added
        /// only when it is missing, so Scans\100 becomes Scans\100\ and Scans\100\ stays as it is.
        /// </summary>
        public string Path
        {
            set
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scaneinstellung::Path (Property set)");

                if (!value.Equals(""))
                {
                    m_strPath = value;
                }
                // Runs on the stored path, so it also applies when an empty value left the old
                // path in place.
                if (m_strPath.Substring(m_strPath.Length - 1, 1) != "\\")
                {
                    m_strPath += "\\";
                }

                ScanLog.WriteLog("<-- Scaneinstellung::Path (Property set)");
                ScanLog.DeleteIndent();
            }
        }

        /// <summary>
        /// Document record carrying adviser, client, client name, receipt type and order id. Load
        /// reads it into the text boxes, and the OK, client and receipt-type handlers write the
        /// selection back into it.
        /// </summary>
        public TORDEREL.DMS.Scanning.VerschlagwortungFach objDocument
        {
            get
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scaneinstellung::objDocument (Property set)");
                ScanLog.DeleteIndent();
                return m_document;
            }
            set
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scaneinstellung::objDocument (Property set)");
                m_document = value;
                ScanLog.DeleteIndent();
            }
        }

        public string DesktopLink
        {
            get
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scaneinstellung::objDocument (Property set)");
                ScanLog.DeleteIndent();
                return m_DesktopLink;
            }
            set
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scaneinstellung::objDocument (Property set)");
                m_DesktopLink = value;
                ScanLog.DeleteIndent();
            }
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// Builds m_strPath plus a name from IxvoroBase.getFilenameFromDateTime and .tif. If that
        /// file exists it pauses 300 ms and tries the suffix _1, then after another 300 ms _2, and
        /// after 400 ms settles on _3 without a further check. Each retry calls the name builder
        /// again, so the base part may differ from the first attempt.
        /// </summary>
        private string getUnigueFilename()
        {
            string filename = m_strPath + IxvoroBase.getFilenameFromDateTime() + ".tif";
            if (File.Exists(filename))
            {
                ScanLog.WriteLog("ACHTUNG ! Datei: " + filename + " existiert bereits!");
                Thread.Sleep(300);
                filename = m_strPath + IxvoroBase.getFilenameFromDateTime() + "_1.tif";
                if (System.IO.File.Exists(filename))
                {
                    ScanLog.WriteLog("ACHTUNG ! Datei: " + filename + " existiert bereits!");
                    Thread.Sleep(300);
                    filename = m_strPath + IxvoroBase.getFilenameFromDateTime() + "_2.tif";
                    if (System.IO.File.Exists(filename))
                    {
                        ScanLog.WriteLog("ACHTUNG ! Datei: " + filename + " existiert bereits!");
                        Thread.Sleep(400);
                        filename = m_strPath + IxvoroBase.getFilenameFromDateTime() + "_3.tif";
                    }
                }
            }
            return filename;
        }
        /// <summary>
        /// Exports the whole ImgX image to filename as TIFF; the multi-page argument follows the
        /// stapling check box. Black-and-white is saved as G4, colour as a Packbits-compressed colour
        /// TIFF.
        /// Always returns true; failures surface as exceptions from the export call.
        /// </summary>
        private bool saveImage(ref ImgX6.ImgX myImage, string filename)
        {
            if (optFarbe.Checked)
            {
                myImage.TIFCompression = ImgX6.ImgX_TIFCompressionTypes.ImgXc_TIF_Packbits;
                myImage.Export.ToFile(filename, ImgX6.ImgX_FileSaveTypes.imgTIFF, 0, chkMultiTiff.Checked);
            }
            else
            {
                myImage.Export.ToFile(filename, ImgX6.ImgX_FileSaveTypes.ImgXn_Tiff_G4, 0, chkMultiTiff.Checked);
            }
            return true;
        }



        // Events
        private void OnImageAcquired(ref ImgX6.ImgX_Image Image)
        {
            // Handles one acquired page: it adds the page to m_objImage and saves, either into the
            // run's stapled file or into a new unique file. A failed page closes the TWAIN session,
            // which ends the run; OnAcquireFinished closes it after the last page.
            try
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scaneinstellung::OnImageAcquired");

                // A null page is skipped, but the finally block below still runs.
                if (Image != null)
                {
                    // Creates the scan folder on the first save when the path from getScanDir does
                    // not exist yet.
                    if (!Directory.Exists(m_strPath))
                    {
                        System.IO.Directory.CreateDirectory(m_strPath);
                    }
                    // Appends the page to m_objImage, so Images.Count tells whether this is the
                    // first page of the stapled file.
                    m_objImage.Images.Add(ref Image, 0, true, "");
                    if (chkMultiTiff.Checked)
                    {
                        // Only the first add (count 1) builds the stapled file name. Example:
                        // three pages give counts 1, 2 and 3; page 1 creates the name, pages 2 and
                        // 3 export again to that same file.
                        if (m_objImage.Images.Count == 1)
                        {
                            saveFileName = m_strPath + IxvoroBase.getFilenameFromDateTime() + ".tif";
                            saveImage(ref m_objImage, saveFileName);
                        }
                        else
                        {
                            saveImage(ref m_objImage, saveFileName);
                        }
                    }
                    else
                    {
                        // Per-page mode: each page gets its own file, and the lock keeps the
                        // exists-check and the save together.
                        lock (_lockObject)
                        {
                            string filename = getUnigueFilename();
                            saveImage(ref m_objImage, filename);
                        }
                    }
                }
            }
            catch (System.Exception e1)
            {
                // Errors are logged and shown to the user; nothing is rethrown to the caller of
                // the handler.
                if (m_objTwain != null)
                {
                    m_objTwain.CloseTwain();
                }
                ScanLog.WriteLog("Exception: " + e1.Message);
                MessageSingleton.getInstance().ShowErrorBox(e1.Message);
                return;
            }
            finally
            {
                // Runs whether the page was saved, skipped as null or failed.
                ScanLog.WriteLog("<-- Scaneinstellung::onImageAcquired");
                ScanLog.DeleteIndent();
            }
        }
        /// <summary>
        /// Ends a successful run: optional OCR save, session close, option persistence, the
        /// finished event and DialogResult OK, in that order.
        /// </summary>
        private void OnAcquireFinished()
        {
            try
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scaneinstellung::OnAcquireFinished");

                // The OCR branch needs all three conditions: OCR available, OCR checked and
                // stapling on; it then saves the image once more under a fresh name.
                if (m_blnOCRVorhanden && chkOCR.Checked && chkMultiTiff.Checked)
                {
                    DoOCR();
                    if (!System.IO.Directory.Exists(m_strPath))
                    {
                        Directory.CreateDirectory(m_strPath);
                    }
                    // This local hides the saveFileName field, so the stapled file name used by
                    // the page events stays unchanged.
                    string saveFileName = m_strPath + IxvoroBase.getFilenameFromDateTime() + ".tif";
                    // On a name collision it waits one second and builds the name again, with no
                    // suffix and no second check.
                    if (File.Exists(saveFileName))
                    {
                        ScanLog.WriteLog("ACHTUNG ! Datei: " + saveFileName + " existiert bereits!");
                        Thread.Sleep(1000);
                        saveFileName = m_strPath + IxvoroBase.getFilenameFromDateTime() + ".tif";
                    }
                    saveImage(ref m_objImage, saveFileName);
                }
                // Order matters: the session is closed and the option string persisted before
                // subscribers hear of the result, and DialogResult is set last, which closes a
                // modally shown form.
                if (m_objTwain != null)
                {
                    m_objTwain.CloseTwain();
                }
                WriteScanOptions();
                if (OnScanningFinished != null)
                {
                    OnScanningFinished(this, new LeaveIndexMaskEventArgs(SCANNING_FINISHED));
                }
                DialogResult = DialogResult.OK;
            }
            catch (System.Exception e1)
            {
                // The session is closed here as well because the try block may have stopped before
                // its own CloseTwain; no event is raised and DialogResult is not set.
                if (m_objTwain != null)
                {
                    m_objTwain.CloseTwain();
                }
                ScanLog.WriteLog("Exception: " + e1.Message);
                MessageSingleton.getInstance().ShowErrorBox(e1.Message);
                return;
            }
            finally
            {
                ScanLog.WriteLog("<-- Scaneinstellung::OnAcquireFinished");
                ScanLog.DeleteIndent();
            }
        }
        /// <summary>
        /// Only writes the entry and exit log lines; the catch can run only if logging itself
        /// throws.
        /// </summary>
        private void OnShowDocuments()
        {
            try
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scaneinstellung::OnShowDocuments");
            }
            catch (System.Exception e1)
            {
                if (m_objTwain != null)
                {
                    m_objTwain.CloseTwain();
                }
                ScanLog.WriteLog("Exception: " + e1.Message);
                MessageSingleton.getInstance().ShowErrorBox(e1.Message);
                return;
            }
            finally
            {
                ScanLog.WriteLog("<-- Scaneinstellung::OnShowDocuments");
                ScanLog.DeleteIndent();
            }
        }
        /// <summary>
        /// Re-enables the form and reports SCANNING_ABBORT; the form stays open, so the user can
        /// change settings and press OK again.
        /// </summary>
        private void OnTwainError(int erNum, string erSource, string description)
        {
            ScanLog.AddIndent();
            ScanLog.WriteLog("--> Scaneinstellung::OnTwainError");
            ScanLog.WriteLog("<-- Scaneinstellung::OnTwainError");
            setVisible(true);
            ScanLog.DeleteIndent();
            if (OnScanningFinished != null)
            {
                OnScanningFinished(this, new LeaveIndexMaskEventArgs(SCANNING_ABBORT));
            }
        }
        /// <summary>
        /// Same outcome as OnTwainError for a cancel inside the driver: controls back on, abort
        /// reported, form left open.
        /// </summary>
        private void OnAcquireCanceled()
        {
            ScanLog.AddIndent();
            ScanLog.WriteLog("--> Scaneinstellung::OnAcquireCanceled");
            setVisible(true);
            ScanLog.WriteLog("<-- Scaneinstellung::OnAcquireCanceled");
            ScanLog.DeleteIndent();
            if (OnScanningFinished != null)
            {
                OnScanningFinished(this, new LeaveIndexMaskEventArgs(SCANNING_ABBORT));
            }
        }
        /// <summary>
        /// Closes and immediately reopens the TWAIN session on this window handle, so OK can start
        /// another Acquire; then re-enables the form and reports an abort.
        /// </summary>
        private void OnCanCloseTwain()
        {
            ScanLog.AddIndent();
            ScanLog.WriteLog("--> Scaneinstellung::OnCloseTwain");
            ScanLog.WriteLog("<-- Scaneinstellung::OnCloseTwain");
            ScanLog.DeleteIndent();
            setVisible(true);
            if (m_objTwain != null)
            {
                m_objTwain.CloseTwain();
                m_objTwain.OpenTwain((int)this.Handle);
            }
            if (OnScanningFinished != null)
            {
                OnScanningFinished(this, new LeaveIndexMaskEventArgs(SCANNING_ABBORT));
            }
        }


        /// <summary>
        /// Fills the selection from objDocument, loads the resolution defaults once, opens the
        /// TWAIN session and either applies the stored options or blocks scanning when no scanner
        /// is usable.
        /// </summary>
        public void Scaneinstellung_Load(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scaneinstellung::Scaneinstellung_Load");
                // Without a document record the shortcut button is disabled, since the shortcut
                // name and arguments are built from that record.
                if (objDocument == null)
                {
                    btnDesktop.Enabled = false;
                }
                else
                {
                    txtBerater.Text = objDocument.Berater;
                    txtBelegtypen.Text = objDocument.Belegtyp;
                    txtMandant.Text = objDocument.Mandant;
                    strMandantenname = objDocument.MandantName;
                }
                // An empty ini value keeps the built-in default. A non-numeric value makes
                // Int32.Parse throw, which ends Load in the catch before the flag is set, so the
                // next dialog reads the ini again.
                if (!m_bIsDPIInit)
                {
                    IMyIxvoroTools ptgMybIxvoroTools = (IMyIxvoroTools)MyServiceProvider.getInstance().GetService(typeof(IMyIxvoroTools));
                    string value;
                    value = ptgMybIxvoroTools.getIxvoroIniString("DEF_BW_RESOLUTION_NORMAL");
                    if (!value.Equals(""))
                    {
                        DEF_BW_RESOLUTION_NORMAL = System.Int32.Parse(value);
                    }
                    value = ptgMybIxvoroTools.getIxvoroIniString("DEF_BW_RESOLUTION_FEIN");
                    if (!value.Equals(""))
                    {
                        DEF_BW_RESOLUTION_FEIN = System.Int32.Parse(value);
                    }

                    value = ptgMybIxvoroTools.getIxvoroIniString("DEF_RGB_RESOLUTION_NORMAL");
                    if (!value.Equals(""))
                    {
                        DEF_RGB_RESOLUTION_NORMAL = System.Int32.Parse(value);
                    }
                    value = ptgMybIxvoroTools.getIxvoroIniString("DEF_RGB_RESOLUTION_FEIN");
                    if (!value.Equals(""))
                    {
                        DEF_RGB_RESOLUTION_FEIN = System.Int32.Parse(value);
                    }
                    m_bIsDPIInit = true;
                }
                // Without a TWAIN wrapper the error is shown and the dialog stays open with its
                // initial control state.
                if (m_objTwain == null)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    MessageSingleton.getInstance().ShowErrorBox("Das erforderliche Modul für die Twain-Schnittstelle ist nicht geladen! Bitte wiederholen Sie die Installation des Belegtansfers.");
                    return;
                }
                // OpenTwain binds the session to this window handle. On success an empty source
                // name closes the form, and otherwise the stored options are applied.
                if (m_objTwain.OpenTwain((int)this.Handle))
                {
                    txtScanner.Text = m_objTwain.CurrentSource;
                    if (txtScanner.Text.Trim().Length == 0)
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        MessageSingleton.getInstance().ShowErrorBox(LR.strScannerUnAvailable);
                        Close();
                    }
                    else
                    {
                        initScanDialog();
                    }
                }
                else
                {
                    // No session: OK and the shortcut are blocked. With zero sources the scanner
                    // picker is also disabled; otherwise the user can pick a scanner through
                    // SelectScanner, which re-enables OK.
                    btnDesktop.Enabled = false;
                    cmdOK.Enabled = false;
                    if (m_objTwain.Sources.count == 0)
                    {
                        txtScanner.Text = "Scanner nicht verfügbar";
                        cmdScannerAuswahl.Enabled = false;
                    }
                    else
                    {
                        txtScanner.Text = "Es wurde kein Scanner ausgewählt!";
                    }
                    axBEVI_Viewer1.Init();
                }
            }
            catch (System.Exception e1)
            {
                ScanLog.WriteLog("Exception: " + e1.Message);
                MessageSingleton.getInstance().ShowErrorBox(e1.Message);
                return;
            }
            finally
            {
                ScanLog.WriteLog("<-- Scaneinstellung::Scaneinstellung_Load");
                ScanLog.DeleteIndent();
                // Restores the default cursor on every exit, including the early returns above.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// Ends the TWAIN session before the form goes away; Scaneinstellung_Closed runs later and
        /// releases the wrappers, so the session is closed before its wrapper is released.
        /// </summary>
        private void Scaneinstellung_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ScanLog.AddIndent();
            ScanLog.WriteLog("--> Scaneinstellung::Closing");
            if (m_objTwain != null)
            {
                m_objTwain.CloseTwain();
            }

            ScanLog.WriteLog("<-- Scaneinstellung::Closing");
            ScanLog.DeleteIndent();
        }
        /// <summary>
        /// Releases the TWAIN and image objects where they are COM objects; the fields still hold
        /// references afterwards, so nothing may use them after this point.
        /// </summary>
        private void Scaneinstellung_Closed(object sender, System.EventArgs e)
        {
            ScanLog.AddIndent();
            ScanLog.WriteLog("--> Scaneinstellung::Scaneinstellung_Closed");
            if (m_objTwain != null && Marshal.IsComObject(m_objTwain)) Marshal.ReleaseComObject(m_objTwain);
            if (m_objImage != null && Marshal.IsComObject(m_objImage)) Marshal.ReleaseComObject(m_objImage);
            ScanLog.WriteLog("<-- Scaneinstellung::Scaneinstellung_Closed");
            ScanLog.DeleteIndent();
        }
        /// <summary>
        /// F1 on the form opens the help file from the program directory; any failure is only
        /// logged.
        /// </summary>
        private void Scaneinstellung_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            try
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scaneinstellung::Scaneinstellung_HelpRequested");
                TORDEREL.DMS.Base.Help.ShowDirect(this.Handle, myComponent.getProgDir() + "Scan-Modul.chm", 6, ref hlpevent);
            }
            catch (System.Exception e1)
            {
                ScanLog.WriteLog("Exception in Scaneinstellung_HelpRequested (nicht schlimm): " + e1.Message);
            }

            finally
            {
                ScanLog.WriteLog("<-- Scaneinstellung::Scaneinstellung_HelpRequested");
                ScanLog.DeleteIndent();
            }
        }


        /// <summary>
        /// Toggles enabled state and width rather than visibility. False, used at scan start,
        /// disables the four buttons and the settings panel and widens the form to 568 px for the
        /// preview unless stapling is on; true restores 368 px. The shortcut label is enabled
        /// exactly when the rest is disabled.
        /// </summary>
        private void setVisible(bool bvisible)
        {
            cmdOK.Enabled = bvisible;
            cmdHilfe.Enabled = bvisible;
            cmdStandard.Enabled = bvisible;
            cmdAbbrechen.Enabled = bvisible;
            if (bvisible)
            {
                this.Width = 368;
            }
            else if (!chkMultiTiff.Checked)
            {
                this.Width = 568;
            }
            panel1.Enabled = bvisible;
            lblVerknuepfung.Enabled = !bvisible;
        }

        /// <summary>
        /// Snaps a requested dpi down to a scanner resolution and returns it as text for txtDPI.
        /// The loop walks from the highest index down to index 1 and takes the first value not
        /// above dpi. Example with values 75, 100, 150, 200, 300, 600 and dpi 250: 600 and 300 are
        /// too high, 200 fits, so "200" is returned. If nothing fits or the query throws, dpi comes
        /// back unchanged.
        /// </summary>
        private string getResolution(int dpi)
        {
            try
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scaneinstellung::getResolution");

                if (arrResources == null)
                {
                    // Without a session the request is returned as is and the list stays null, so
                    // a later call tries the query again.
                    if (m_objTwain == null)
                    {
                        ScanLog.WriteLog("m_objTwain == null");
                        return dpi.ToString();

                    }
                    m_objTwain.GetResolutionValues(ref arrResources);
                }
                for (int i = arrResources.GetUpperBound(0); i > 0; i--)
                {
                    if (arrResources[i] <= dpi)
                    {
                        dpi = arrResources[i];
                        break;
                    }
                }
                return dpi.ToString();

            }
            catch (System.Exception e1)
            {
                ScanLog.WriteLog("Exception: " + e1.Message);
                return dpi.ToString();
            }
            finally
            {
                ScanLog.WriteLog("<-- Scaneinstellung::getResolution");
                ScanLog.DeleteIndent();
            }
        }

        /// <summary>
        /// Starts a scan: validates the selection, stores it, locks the form, resolves the scan
        /// folder, applies feeder, pixel type, resolution and duplex to the session, prepares the
        /// preview and calls Acquire. The rest of the run is driven by the page, finish, cancel and
        /// error handlers.
        /// </summary>
        public void cmdOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // All three selection fields must be filled; this check runs before anything is
                // stored or changed.
                if ("".Equals(txtBerater.Text) || "".Equals(txtMandant.Text) || "".Equals(txtBelegtypen.Text))
                {
                    MessageSingleton.getInstance().ShowErrorBox("Sie haben noch keinen Berater, Mandant bzw. Belegtyp ausgewählt!");
                    ScanAbgebrochen();
                    return;
                }
                if (m_objTwain == null)
                {
                    ScanAbgebrochen();
                    return;
                }
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scaneinstellung::cmdOK_Click");

                // Registry-Werte überschreiben
                saveRegistry();

                // Locks settings and buttons for the scan; the finish, cancel, error and
                // driver-close handlers turn them back on.
                setVisible(false);
                if (myComponent == null)
                {
                    myComponent = (IMyComponent)MyServiceProvider.getInstance().GetService(typeof(IMyComponent));
                }
                // The scan folder depends on adviser, client, client name and receipt type;
                // setting Path also adds the trailing backslash that the save code relies on.
                Path = myComponent.getScanDir("", txtBerater.Text, txtMandant.Text, strMandantenname, txtBelegtypen.Text);

                // Copies the current selection back into objDocument.
                objDocument.Berater = txtBerater.Text;                
                objDocument.Belegtyp = txtBelegtypen.Text;
                objDocument.Mandant = txtMandant.Text;
                objDocument.MandantName = strMandantenname;

                if (optEinzug.Checked)
                {
                    m_objTwain.FeederEnabled = true;
                }
                else
                {
                    m_objTwain.FeederEnabled = false;
                }

                if (optSchwarzWeiss.Checked)
                {
                    m_objTwain.PixelType = ImgXTwain_PixelTypes.ImgXTwain_PT_BW;
                }
                else
                {
                    m_objTwain.PixelType = ImgXTwain_PixelTypes.ImgXTwain_PT_RGB;
                }
                // The resolution comes from txtDPI, which only the getResolution callers fill; an
                // empty or non-numeric box makes Int32.Parse throw into the catch.
                m_objTwain.Resolution = System.Int32.Parse(txtDPI.Text);

                // ist doppelseitiges Scannen möglich? Dann Einstellung übernehmen
                if (m_objTwain.DuplexSupport != ImgXTwain_DuplexCapability.ImgXTwain_DC_NODUPLEX)
                {
                    m_objTwain.DuplexEnabled = chkDoppelseitig.Checked;
                }

                panel1.Enabled = false;
                // The preview panel is shown only for per-page saving; stapled mode keeps the
                // narrow form.
                if (!chkMultiTiff.Checked)
                {
                    panel2.Visible = true;
                }


                // Closes any documents in the preview viewer and hides its toolbar before new
                // pages arrive.
                axBEVI_Viewer1.DoCommand(BEVIDISPLib.BEVI_CommandIDs.BEVI_CI_All_Close);
                axBEVI_Viewer1.SetToolbarVisibleByUser(BEVIDISPLib.BEVI_ToolbarVisibleIDs.BEVI_TVI_Invisible);

                if (!chkMultiTiff.Checked)
                {
                    this.Width = 568;
                }
                txtStatus.Text = "Dokumente werden eingescannt...";
                // Processes pending messages so the status text is painted before Acquire runs.
                System.Windows.Forms.Application.DoEvents();
                // A run after a cancel or error starts without the pages of the earlier one.
                m_objImage.Images.Clear("");
                // The first argument is the negation of the driver-dialog check box.
                m_objTwain.Acquire(!chkDialog.Checked,this.Handle.ToInt32());

            }
            catch (System.Exception e1)
            {
                // Any setup failure closes the session, shows the message and reports an abort.
                m_objTwain.CloseTwain();
                ScanLog.WriteLog("Exception: " + e1.Message);
                MessageSingleton.getInstance().ShowErrorBox(e1.Message);
                ScanAbgebrochen();
                return;
            }
            finally
            {
                ScanLog.WriteLog("<-- Scaneinstellung::cmdOK_Click");
                ScanLog.DeleteIndent();
            }
        }
        /// <summary>
        /// Reports SCANNING_ABBORT when OK ends without starting a scan, so a caller waiting for
        /// OnScanningFinished (ScanDirect) stops waiting.
        /// </summary>
        private void ScanAbgebrochen()
        {
            if (OnScanningFinished != null)
            {
                OnScanningFinished(this, new LeaveIndexMaskEventArgs(SCANNING_ABBORT));
            }
        }
        /// <summary>
        /// Only writes entry and exit log lines; the help provider has F1 help switched off for
        /// this button.
        /// </summary>
        private void cmdOK_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            try
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scaneinstellung::cmdOK_HelpRequested");
            }
            catch (System.Exception e1)
            {
                ScanLog.WriteLog("Exception: " + e1.Message);
                MessageSingleton.getInstance().ShowErrorBox(e1.Message);
                return;
            }
            finally
            {
                ScanLog.WriteLog("<-- Scaneinstellung::cmdOK_HelpRequested");
                ScanLog.DeleteIndent();
            }
        }
        /// <summary>
        /// SelectScanner catches and shows its own exceptions, so this catch is a second layer
        /// around it.
        /// </summary>
        private void cmdScannerAuswahl_Click(object sender, System.EventArgs e)
        {
            try
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scaneinstellung::cmdScannerAuswahl_Click");

                // Standardauswahl des Scanners zwischenspeichern
                SelectScanner();
            }
            catch (System.Exception e1)
            {
                ScanLog.WriteLog("Exception: " + e1.Message);
                MessageSingleton.getInstance().ShowErrorBox(e1.Message);
                return;
            }
            finally
            {
                ScanLog.WriteLog("<-- Scaneinstellung::cmdScannerAuswahl_Click");
                ScanLog.DeleteIndent();
            }

        }
        /// <summary>
        /// Narrows the form, ends the session and sets Cancel, which closes a modal dialog. The
        /// abort event is raised in finally, so subscribers hear of it even if closing the session
        /// throws.
        /// </summary>
        private void cmdAbbrechen_Click(object sender, System.EventArgs e)
        {
            try
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scaneinstellung::cmdAbbrechen_Click");
                this.Width = 368;
                if (m_objTwain != null)
                {
                    m_objTwain.CloseTwain();
                }
                DialogResult = DialogResult.Cancel;
            }
            catch (System.Exception e1)
            {
                ScanLog.WriteLog("Exception: " + e1.Message);
                MessageSingleton.getInstance().ShowErrorBox(e1.Message);
                return;
            }
            finally
            {
                ScanLog.WriteLog("<-- Scaneinstellung::cmdAbbrechen_Click");
                ScanLog.DeleteIndent();
                if (OnScanningFinished != null)
                {
                    OnScanningFinished(this, new LeaveIndexMaskEventArgs(SCANNING_ABBORT));
                }
            }
        }
        private void cmdAbbrechen_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            try
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scaneinstellung::cmdAbbrechen_HelpRequested");
            }
            catch (System.Exception e1)
            {
                ScanLog.WriteLog("Exception: " + e1.Message);
                MessageSingleton.getInstance().ShowErrorBox(e1.Message);
                return;
            }
            finally
            {
                ScanLog.WriteLog("<-- Scaneinstellung::cmdAbbrechen_HelpRequested");
                ScanLog.DeleteIndent();
            }

        }
        /// <summary>
        /// Overwrites the stored option string with all zeros and reloads the controls: feeder if
        /// supported, black-and-white, Fein, no duplex, separate files, no driver dialog, no OCR.
        /// </summary>
        private void cmdStandard_Click(object sender, System.EventArgs e)
        {
            try
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scaneinstellung::cmdStandard_Click");
                myRegistry.WriteUserSubkey("Scan", "0000000");
                initScanDialog();
            }
            catch (System.Exception e1)
            {
                ScanLog.WriteLog("Exception: " + e1.Message);
                MessageSingleton.getInstance().ShowErrorBox(e1.Message);
                return;
            }
            finally
            {
                ScanLog.WriteLog("<-- Scaneinstellung::cmdStandard_Click");
                ScanLog.DeleteIndent();
            }
        }
        private void cmdStandard_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            try
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scaneinstellung::cmdStandard_HelpRequested");
            }
            catch (System.Exception e1)
            {
                ScanLog.WriteLog("Exception: " + e1.Message);
                MessageSingleton.getInstance().ShowErrorBox(e1.Message);
                return;
            }
            finally
            {
                ScanLog.WriteLog("<-- Scaneinstellung::cmdStandard_HelpRequested");
                ScanLog.DeleteIndent();
            }
        }
        /// <summary>
        /// Resolves the component through the service provider on every click, independent of the
        /// cached myComponent, and opens the help file from its program directory.
        /// </summary>
        private void cmdHilfe_Click(object sender, System.EventArgs e)
        {
            try
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scaneinstellung::cmdHilfe_Click");
                IMyComponent ptgMyComponent = (IMyComponent)MyServiceProvider.getInstance().GetService(typeof(IMyComponent));
                TORDEREL.DMS.Base.Help.Show(this.Handle, ptgMyComponent.getProgDir() + "Scan-Modul.chm", 6);
            }
            catch (System.Exception e1)
            {
                ScanLog.WriteLog("Exception: " + e1.Message);
                MessageSingleton.getInstance().ShowErrorBox(e1.Message);
                return;
            }
            finally
            {
                ScanLog.WriteLog("<-- Scaneinstellung::cmdHilfe_Click");
                ScanLog.DeleteIndent();
            }
        }
        /// <summary>
        /// Only writes entry and exit log lines; the help keyword for this group is set on the help
        /// provider.
        /// </summary>
        private void groupBox1_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            try
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scaneinstellung::groupBox1_HelpRequested");
            }
            catch (System.Exception e1)
            {
                ScanLog.WriteLog("Exception: " + e1.Message);
                MessageSingleton.getInstance().ShowErrorBox(e1.Message);
                return;
            }
            finally
            {
                ScanLog.WriteLog("<-- Scaneinstellung::groupBox1_HelpRequested");
                ScanLog.DeleteIndent();
            }
        }
        private void grpScantyp_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            try
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scaneinstellung::grpScantyp_HelpRequested");
            }
            catch (System.Exception e1)
            {
                ScanLog.WriteLog("Exception: " + e1.Message);
                MessageSingleton.getInstance().ShowErrorBox(e1.Message);
                return;
            }
            finally
            {
                ScanLog.WriteLog("<-- Scaneinstellung::grpScantyp_HelpRequested");
                ScanLog.DeleteIndent();
            }
        }
        private void grpBildmodus_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            try
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scaneinstellung::grpBildmodus_HelpRequested");
            }
            catch (System.Exception e1)
            {
                ScanLog.WriteLog("Exception: " + e1.Message);
                MessageSingleton.getInstance().ShowErrorBox(e1.Message);
                return;
            }
            finally
            {
                ScanLog.WriteLog("<-- Scaneinstellung::grpBildmodus_HelpRequested");
                ScanLog.DeleteIndent();
            }

        }
        private void chkDialog_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            try
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scaneinstellung::chkDialog_HelpRequested");
            }
            catch (System.Exception e1)
            {
                ScanLog.WriteLog("Exception: " + e1.Message);
                MessageSingleton.getInstance().ShowErrorBox(e1.Message);
                return;
            }
            finally
            {
                ScanLog.WriteLog("<-- Scaneinstellung::chkDialog_HelpRequested");
                ScanLog.DeleteIndent();
            }

        }
        private void chkMultiTiff_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            try
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scaneinstellung::chkMultiTiff_HelpRequested");
            }
            catch (System.Exception e1)
            {
                ScanLog.WriteLog("Exception: " + e1.Message);
                MessageSingleton.getInstance().ShowErrorBox(e1.Message);
                return;
            }
            finally
            {
                ScanLog.WriteLog("<-- Scaneinstellung::chkMultiTiff_HelpRequested");
                ScanLog.DeleteIndent();
            }

        }
        private void chkDoppelseitig_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            try
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scaneinstellung::chkDoppelseitig_HelpRequested");
            }
            catch (System.Exception e1)
            {
                ScanLog.WriteLog("Exception: " + e1.Message);
                MessageSingleton.getInstance().ShowErrorBox(e1.Message);
                return;
            }
            finally
            {
                ScanLog.WriteLog("<-- Scaneinstellung::chkDoppelseitig_HelpRequested");
                ScanLog.DeleteIndent();
            }
        }
        private void txtScanner_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            try
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scaneinstellung::txtScanner_HelpRequested");
            }
            catch (System.Exception e1)
            {
                ScanLog.WriteLog("Exception: " + e1.Message);
                MessageSingleton.getInstance().ShowErrorBox(e1.Message);
                return;
            }
            finally
            {
                ScanLog.WriteLog("<-- Scaneinstellung::txtScanner_HelpRequested");
                ScanLog.DeleteIndent();
            }
        }

        // Sonstiges	
        private void initScanDialog()
        {
            // Applies the seven-character option string to the controls. Positions: 0 feeder 0 or
            // flatbed 1, 1 black-and-white 0 or colour 1, 2 Normal 1 or Fein 0, then duplex,
            // stapling, driver dialog and OCR with 1 meaning checked. Example: 0110100 gives
            // feeder, colour, Normal, no duplex, stapling, no dialog, no OCR.
            try
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scaneinstellung::initScanDialog");



                string options = myRegistry.ReadUserSubKey("Scan");
                // A missing value starts from all zeros. A stored string shorter than seven
                // characters makes a Substring call throw; the catch shows the message and the
                // remaining controls keep their current state.
                if (options == null || options.Length == 0)
                {
                    options = "0000000";
                }
                // ist automatischer Dokumenteneinzug möglich?
                if (m_objTwain.QuerySupport(ImgXTwain_Capabilities.ImgXTwain_CAP_FEEDERENABLED))
                {
                    optEinzug.Enabled = true;
                }
                else
                {
                    optEinzug.Enabled = false;
                }
                // Feeder is chosen only when the scanner reports the feeder capability; without it
                // a stored 0 falls back to flatbed.
                if (options.Substring(0, 1).Equals("0"))
                {
                    if (optEinzug.Enabled)
                    {
                        optEinzug.Checked = true;
                    }
                    else
                    {
                        optFlachbett.Checked = true;
                    }
                }
                else
                {
                    optFlachbett.Checked = true;
                }
                // ist doppelseitiges Scannen möglich?
                if (m_objTwain.DuplexSupport == ImgXTwain_DuplexCapability.ImgXTwain_DC_NODUPLEX)
                {
                    // Without duplex support the box is disabled and keeps its current checked
                    // state; the stored digit is not read.
                    chkDoppelseitig.Enabled = false;
                }
                else
                {
                    chkDoppelseitig.Enabled = true;
                    if (options.Substring(3, 1).Equals("0"))
                    {
                        chkDoppelseitig.Checked = false;
                    }
                    else
                    {
                        chkDoppelseitig.Checked = true;
                    }
                }
                // Stapling is set before the colour mode. Checking it fires
                // chkMultiTiff_CheckedChanged, which clears it again with a warning if colour is
                // still selected from the current state.
                if (options.Substring(4, 1).Equals("0"))
                {
                    chkMultiTiff.Checked = false;
                }
                else
                {
                    chkMultiTiff.Checked = true;
                }
                if (options.Substring(5, 1).Equals("0"))
                {
                    chkDialog.Checked = false;
                }
                else
                {
                    chkDialog.Checked = true;
                }


                optFarbe.Enabled = true;

                // Setting a mode fires its CheckedChanged handler, which writes txtDPI; the block
                // below then overwrites it with the final value.
                if (options.Substring(1, 1).Equals("0"))
                {
                    optSchwarzWeiss.Checked = true;
                }
                else
                {
                    optFarbe.Checked = true;
                }
                // Only 1 selects Normal; 0 and any other digit select Fein.
                switch (options.Substring(2, 1))
                {
                    case "1":
                        {
                            optNormal.Checked = true;
                            break;
                        }
                    case "0":
                        {
                            optFein.Checked = true;
                            break;
                        }
                    default:
                        optFein.Checked = true;
                        break;
                }
                // Final dpi from mode and quality, snapped by getResolution. Example with the
                // built-in defaults: black-and-white Fein asks for 300, colour Normal for 150.
                if (optNormal.Checked)
                {
                    if (optSchwarzWeiss.Checked)
                    {
                        txtDPI.Text = getResolution(DEF_BW_RESOLUTION_NORMAL);
                    }
                    else
                    {
                        txtDPI.Text = getResolution(DEF_RGB_RESOLUTION_NORMAL);
                    }
                }
                else
                {
                    if (optSchwarzWeiss.Checked)
                    {
                        txtDPI.Text = getResolution(DEF_BW_RESOLUTION_FEIN);
                    }
                    else
                    {
                        txtDPI.Text = getResolution(DEF_RGB_RESOLUTION_FEIN);
                    }
                }

                if (options.Substring(6, 1).Equals("0"))
                {
                    chkOCR.Checked = false;
                }
                else
                {
                    chkOCR.Checked = true;
                }
            }
            catch (System.Exception e1)
            {
                ScanLog.WriteLog("Exception: " + e1.Message);
                MessageSingleton.getInstance().ShowErrorBox(e1.Message);
                return;
            }
            finally
            {
                ScanLog.WriteLog("<-- Scaneinstellung::initScanDialog");
                ScanLog.DeleteIndent();
            }
        }
        /// <summary>
        /// Encodes the controls in the same seven positions that initScanDialog reads: feeder,
        /// colour, quality, duplex, stapling, dialog, OCR. Example: flatbed, black-and-white, Fein,
        /// duplex, no stapling, dialog, no OCR gives 1001010. The same string becomes part of the
        /// desktop shortcut arguments.
        /// </summary>
        private string getScanOptions()
        {
            string strOption = "";
            try
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scaneinstellung::WriteScanOptions");

                if (optEinzug.Checked)
                {
                    strOption += "0";
                }
                else
                {
                    strOption += "1";
                }
                if (optSchwarzWeiss.Checked)
                {
                    strOption += "0";
                }
                else
                {
                    strOption += "1";
                }
                if (optNormal.Checked)
                {
                    strOption += "1";
                }
                if (optFein.Checked)
                {
                    strOption += "0";
                }
                if (!chkDoppelseitig.Checked)
                {
                    strOption += "0";
                }
                else
                {
                    strOption += "1";
                }
                if (!chkMultiTiff.Checked)
                {
                    strOption += "0";
                }
                else
                {
                    strOption += "1";
                }
                if (!chkDialog.Checked)
                {
                    strOption += "0";
                }
                else
                {
                    strOption += "1";
                }
                if (!chkOCR.Checked)
                {
                    strOption += "0";
                }
                else
                {
                    strOption += "1";
                }
            }
            catch (System.Exception e1)
            {
                // On any exception the all-zero default is returned after the message.
                strOption = "0000000";
                ScanLog.WriteLog("Exception: " + e1.Message);
                MessageSingleton.getInstance().ShowErrorBox(e1.Message);
                return strOption;
            }
            finally
            {
                ScanLog.WriteLog("<-- Scaneinstellung::WriteScanOptions");
                ScanLog.DeleteIndent();
            }
            return strOption;
        }
        /// <summary>
        /// Persists the current controls as the option string under the value name Scan; called
        /// after a finished scan and before a scanner change.
        /// </summary>
        private void WriteScanOptions()
        {
            string options = getScanOptions();
            myRegistry.WriteUserSubkey("Scan", options);
        }
        private void DoOCR()
        {
        }
        /// <summary>
        /// Lets the user pick another TWAIN source, reopens the session and reloads the controls
        /// for it.
        /// </summary>
        private void SelectScanner()
        {
            try
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> Scaneinstellung::SelectScanner");
                // Saves the current choices first, so initScanDialog below restores them for the
                // new scanner as far as that scanner supports them.
                WriteScanOptions();
                m_objTwain.CloseTwain();

                m_objTwain.SelectSource(this.Handle.ToInt32());

                                
                // Success shows the new source name and re-enables the buttons that Load or an
                // earlier failed selection disabled; failure disables OK and the shortcut.
                if (m_objTwain.OpenTwain((int)this.Handle))
                {
                    txtScanner.Text = m_objTwain.CurrentSource;
                    initScanDialog();
                    cmdOK.Enabled = true;
                    cmdAbbrechen.Enabled = true;
                    btnDesktop.Enabled = true;
                    cmdStandard.Enabled = true;
                }
                else
                {
                    txtScanner.Text = "Es wurde kein Scanner ausgewählt!";
                    btnDesktop.Enabled = false;
                    cmdOK.Enabled = false;
                }
            }
            catch (System.Exception e1)
            {
                ScanLog.WriteLog("Exception: " + e1.Message);
                MessageSingleton.getInstance().ShowErrorBox(e1.Message);
                return;
            }
            finally
            {
                ScanLog.WriteLog("<-- Scaneinstellung::SelectScanner");
                ScanLog.DeleteIndent();
            }
        }
        #endregion

        #region Desktop Verknüpfung
        /// <summary>
        /// Disposes the form's components; the TWAIN and image COM objects are released separately
        /// in Scaneinstellung_Closed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Asks Windows Script Host for a special folder with AllUsers prefixed, so "Desktop"
        /// resolves the desktop shared by all users rather than the user's own.
        /// </summary>
        private string getAllUser(string key)
        {
            object keyString;
            IWshRuntimeLibrary.WshShell ptgWshShell = new IWshRuntimeLibrary.WshShellClass();
            keyString = "AllUsers" + key;
            return ptgWshShell.SpecialFolders.Item(ref keyString).ToString();
        }

        /// <summary>
        /// Builds a shortcut name from the document and the options, lets the user edit it, and
        /// writes a desktop shortcut that starts the scan program with the selection and option
        /// string as arguments.
        /// </summary>
        private void btnDesktop_Click(object sender, System.EventArgs e)
        {
            string initialPath = null;
            try
            {
                // Suffixes follow the controls: Stapel for feeder, SW for black-and-white, Fein,
                // Heften for stapling, Duplex. Example: feeder, black-and-white, Normal, stapling,
                // no duplex appends " Stapel SW Heften".
                string strname = "TORDEREL Scan für " + objDocument.Berater + "-" + objDocument.Mandant + " '" + objDocument.Belegtyp + "'";
                if (optEinzug.Checked)
                {
                    strname = strname + " Stapel";
                }
                if (optSchwarzWeiss.Checked)
                {
                    strname = strname + " SW";
                }
                if (optFein.Checked)
                {
                    strname = strname + " Fein";
                }
                if (chkMultiTiff.Checked)
                {
                    strname = strname + " Heften";
                }
                if (chkDoppelseitig.Checked)
                {
                    strname = strname + " Duplex";
                }

                using Verknuepfung frmVerknuepfung = new Verknuepfung();
                frmVerknuepfung.InitDialog(this, strname);
                // Leaving the naming dialog without OK writes nothing.
                if (frmVerknuepfung.ok)
                {
                    strname = frmVerknuepfung.strReturnValue;
                }
                else
                {
                    return;
                }
                string argument = getScanOptions();

                // Argument order as Scan.exe reads its five arguments: option string, adviser,
                // client, quoted receipt type, quoted shortcut name; the quotes keep parts with
                // spaces together. Example: options 0000000, adviser 1001, client 20, type Kasse
                // gives 0000000 1001 20 "Kasse" followed by the quoted name.
                argument = argument + " " + objDocument.Berater + " " + objDocument.Mandant + " \"" + objDocument.Belegtyp + "\" \"" + strname + "\"";
                initialPath = getAllUser("Desktop");
                if (myComponent == null)
                {
                    myComponent = (IMyComponent)MyServiceProvider.getInstance().GetService(typeof(IMyComponent));
                }
                // An existing shortcut with this name on the common desktop, and then on the
                // user's desktop, is updated with no arguments and the flag false before the final
                // write.
                if (Link.Exists(initialPath, strname))
                {
                    Link.Update(initialPath, myComponent.getProgDir() + "TORDEREL.IXVORO.Scan.exe", null, null, strname, false);
                }
                // initialPath now points to the user's own desktop, so the final Update with the
                // arguments and the flag true always targets that folder.
                initialPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
                if (Link.Exists(initialPath, strname))
                {
                    Link.Update(initialPath, myComponent.getProgDir() + "TORDEREL.IXVORO.Scan.exe", null, null, strname, false);
                }
                Link.Update(initialPath, myComponent.getProgDir() + "TORDEREL.IXVORO.Scan.exe", null, argument, strname, true);
            }
            catch (System.Exception e1)
            {
                ScanLog.WriteLog("Exception: " + e1.Message);
                MessageSingleton.getInstance().ShowErrorBox(e1.Message, "TORDEREL Scan-Modul V.3.2");
                return;
            }
        }
        #endregion
        #region Mandantenauswahl
        /// <summary>
        /// Lets the user choose adviser and client from the saved client list and copies the choice
        /// into the text boxes and objDocument.
        /// </summary>
        private void cmdMandatenAuswahl_Click(object sender, System.EventArgs e)
        {
            TOBelegMandant[] arrauswahl;
            IxvoroMdtAuswahl ptgIxvoroMdtAuswahl;
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                if (myComponent == null)
                {
                    myComponent = (IMyComponent)MyServiceProvider.getInstance().GetService(typeof(IMyComponent));
                }
                arrauswahl = myComponent.ReadSavedMandantenliste();
                // No saved list: nothing changes.
                if (arrauswahl == null)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    return;
                }

                // Exactly one saved client is taken directly, without showing the picker.
                if (arrauswahl.Length == 1)
                {
                    txtBerater.Text = arrauswahl[0].bnr.ToString();
                    txtMandant.Text = arrauswahl[0].mnr.ToString();
                    strMandantenname = arrauswahl[0].LName.ToString();
                    // A new client resets the receipt type to the placeholder text.
                    txtBelegtypen.Text = "ohne Belegtyp";
                    objDocument.Belegtyp = txtBelegtypen.Text;
                    objDocument.Berater = txtBerater.Text;
                    objDocument.Mandant = txtMandant.Text;
                    objDocument.MandantName = arrauswahl[0].LName.ToString();

                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    txtMandant.Focus();
                    return;
                }

                ptgIxvoroMdtAuswahl = new IxvoroMdtAuswahl();
                // The picker is preselected with the current adviser and client; on cancel the
                // fields keep their values.
                ptgIxvoroMdtAuswahl.InitDialog(arrauswahl, txtBerater.Text, txtMandant.Text);
                ptgIxvoroMdtAuswahl.ShowDialog(this);
                ptgIxvoroMdtAuswahl.Dispose();

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                if (ptgIxvoroMdtAuswahl.isAbbrechen)
                {
                    return;
                }
                txtBerater.Text = ptgIxvoroMdtAuswahl.strBerater;
                txtMandant.Text = ptgIxvoroMdtAuswahl.strMandant;
                strMandantenname = ptgIxvoroMdtAuswahl.strMandantName;


                txtBelegtypen.Text = "ohne Belegtyp";
                objDocument.Berater = txtBerater.Text;
                objDocument.Mandant = txtMandant.Text;
                objDocument.MandantName = ptgIxvoroMdtAuswahl.strMandantName;
            }
            catch (System.Exception e1)
            {
                txtMandant.Focus();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                MessageSingleton.getInstance().ShowErrorBox(e1.Message, "TORDEREL Scan-Modul V.3.2");
            }
        }
        /// <summary>
        /// Opens the receipt-type picker for the current adviser and client; a result is taken only
        /// if it is non-null and the dialog reported OK.
        /// </summary>
        private void cmdBelegtypAuswahl_Click(object sender, System.EventArgs e)
        {
            if (myAuswahlDialog == null)
            {
                myAuswahlDialog = (IAuswahlDialogs)MyServiceProvider.getInstance().GetService(typeof(IAuswahlDialogs));
            }

            string strbelegtyp = myAuswahlDialog.ShowBelegtypAuswahl(this, txtBerater.Text, txtMandant.Text, txtBelegtypen.Text, false);
            if (strbelegtyp != null && myAuswahlDialog.getDialogResult() == System.Windows.Forms.DialogResult.OK)
            {
                txtBelegtypen.Text = strbelegtyp;
                objDocument.Belegtyp = txtBelegtypen.Text;

            }
        }
        #endregion
        #region Register

        /// <summary>
        /// Stores the last selection under the REGKEY names; OK calls this before the scan starts,
        /// so the selection is kept even if the scan fails.
        /// </summary>
        private void saveRegistry()
        {
            myRegistry.WriteUserSubkey(REGKEY_BERATER, txtBerater.Text);
            myRegistry.WriteUserSubkey(REGKEY_MANDANT, txtMandant.Text);
            myRegistry.WriteUserSubkey(REGKEY_NAME, strMandantenname);
            myRegistry.WriteUserSubkey(REGKEY_BELEGTYP, txtBelegtypen.Text);
        }
        #endregion
        /// <summary>
        /// Sets the black-and-white dpi for the selected quality. It also runs while the option is
        /// being unchecked, since radio buttons raise CheckedChanged on both transitions.
        /// </summary>
        private void optSchwarzWeiss_CheckedChanged(object sender, System.EventArgs e)
        {
            if (optNormal.Checked)
            {
                txtDPI.Text = getResolution(DEF_BW_RESOLUTION_NORMAL);
            }
            if (optFein.Checked)
            {
                txtDPI.Text = getResolution(DEF_BW_RESOLUTION_FEIN);
            }
        }
        /// <summary>
        /// Keeps stapling from being combined with colour: with val true, stapling checked and
        /// colour selected, it warns and clears the stapling box. With val false it does nothing.
        /// Clearing the box re-enters chkMultiTiff_CheckedChanged, which acts only on a checked
        /// box, so there is no loop.
        /// </summary>
        private void setBildgroesse(bool val)
        {
            if (val)
            {
                if (chkMultiTiff.Checked)
                {
                    if (optFarbe.Checked)
                    {
                        MessageSingleton.getInstance().ShowWarningBox("Im Bildmodus \"Farbe\" kann die Dateigröße sehr groß werden. Das Zusammenheften von Belegen ist daher nicht möglich.\nWenn Sie den Belegstapel zusammenheften möchten, ändern Sie die Auflösung und/oder den Bildmodus!", "TORDEREL Scan-Modul V.3.2");
                        chkMultiTiff.Checked = false;
                    }
                }
            }
        }
        /// <summary>
        /// Colour with Fein runs the stapling rule; colour with Normal only updates the dpi.
        /// Example with the defaults: Normal asks for 150, Fein for 250, before snapping.
        /// </summary>
        private void optFarbe_CheckedChanged(object sender, System.EventArgs e)
        {
            if (optNormal.Checked)
            {
                txtDPI.Text = getResolution(DEF_RGB_RESOLUTION_NORMAL);
            }
            if (optFein.Checked)
            {
                if (optFarbe.Checked)
                {
                    setBildgroesse(true);
                }
                else
                {
                    setBildgroesse(false);
                }
                txtDPI.Text = getResolution(DEF_RGB_RESOLUTION_FEIN);
            }
        }
        /// <summary>
        /// Updates the dpi for the current mode; the setBildgroesse(false) call changes nothing.
        /// </summary>
        private void optNormal_CheckedChanged(object sender, System.EventArgs e)
        {
            if (optSchwarzWeiss.Checked)
            {
                txtDPI.Text = getResolution(DEF_BW_RESOLUTION_NORMAL);
            }
            if (optFarbe.Checked)
            {
                txtDPI.Text = getResolution(DEF_RGB_RESOLUTION_NORMAL);
            }
            setBildgroesse(false);
        }
        /// <summary>
        /// With colour, Fein first applies the stapling rule and then sets the colour Fein dpi;
        /// with black-and-white only the dpi changes.
        /// </summary>
        private void optFein_CheckedChanged(object sender, System.EventArgs e)
        {
            if (optSchwarzWeiss.Checked)
            {
                txtDPI.Text = getResolution(DEF_BW_RESOLUTION_FEIN);
            }
            if (optFarbe.Checked)
            {
                setBildgroesse(true);
                txtDPI.Text = getResolution(DEF_RGB_RESOLUTION_FEIN);
            }
            else
            {
                setBildgroesse(false);
            }
        }
        /// <summary>
        /// Turning duplex on applies the stapling rule, so duplex in colour mode clears stapling
        /// with a warning.
        /// </summary>
        private void chkDoppelseitig_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkDoppelseitig.Checked)
            {
                setBildgroesse(true);
            }
        }
        /// <summary>
        /// Checking stapling while colour is selected is undone at once with a warning, at either
        /// resolution.
        /// </summary>
        private void chkMultiTiff_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkMultiTiff.Checked)
            {
                setBildgroesse(true);
            }
        }
    }
}

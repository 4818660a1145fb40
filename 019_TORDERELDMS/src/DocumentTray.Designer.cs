using System;
using System.ComponentModel;
using TORDEREL.DMS.Base;
using System.Resources;
namespace TORDEREL.DMS
{
	partial class DocumentTray
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.StatusBar statusBar1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button cmdDMS;
        public System.Windows.Forms.Button cmdAbbrechen;
        private System.Windows.Forms.Button cmdHilfe;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolBar toolBar1;
        private System.Windows.Forms.Splitter splitter3;
        private TORDEREL.DMS.Scanning.Thumbnail thumbnail1;
        private TORDEREL.DMS.Scanning.Verschlagwortung verschlagwortung1;
        private TORDEREL.DMS.Scanning.Atala2 atala21;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnScannen;
        private System.Windows.Forms.Button btnFilter;
        private System.Windows.Forms.Button btnProtokoll;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolBarButton tlbBelegtypAendern;
        private System.Windows.Forms.ToolBarButton tlbSenden;
        private System.Windows.Forms.Button btnEinstellungen;
        private System.Windows.Forms.Button btnImportieren;
        private System.Windows.Forms.ToolBarButton tlbScannen;
        private System.Windows.Forms.HelpProvider helpProvider1;

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ResourceManager resources = new ResourceManager(typeof(DocumentTray));
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnImportieren = new System.Windows.Forms.Button();
			this.btnEinstellungen = new System.Windows.Forms.Button();
			this.btnProtokoll = new System.Windows.Forms.Button();
			this.btnFilter = new System.Windows.Forms.Button();
			this.btnScannen = new System.Windows.Forms.Button();
			this.splitter3 = new System.Windows.Forms.Splitter();
			this.cmdDMS = new System.Windows.Forms.Button();
			this.cmdAbbrechen = new System.Windows.Forms.Button();
			this.cmdHilfe = new System.Windows.Forms.Button();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.panel2 = new System.Windows.Forms.Panel();
			this.thumbnail1 = new TORDEREL.DMS.Scanning.Thumbnail();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.panel3 = new System.Windows.Forms.Panel();
			this.verschlagwortung1 = new TORDEREL.DMS.Scanning.Verschlagwortung();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.tlbScannen = new System.Windows.Forms.ToolBarButton();
			this.tlbBelegtypAendern = new System.Windows.Forms.ToolBarButton();
			this.tlbSenden = new System.Windows.Forms.ToolBarButton();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.atala21 = new TORDEREL.DMS.Scanning.Atala2();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnImportieren);
			this.panel1.Controls.Add(this.btnEinstellungen);
			this.panel1.Controls.Add(this.btnProtokoll);
			this.panel1.Controls.Add(this.btnFilter);
			this.panel1.Controls.Add(this.btnScannen);
			this.panel1.Controls.Add(this.splitter3);
			this.panel1.Controls.Add(this.cmdDMS);
			this.panel1.Controls.Add(this.cmdAbbrechen);
			this.panel1.Controls.Add(this.cmdHilfe);
			this.panel1.Controls.Add(this.statusBar1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 514);
			this.panel1.Name = "panel1";
			this.helpProvider1.SetShowHelp(this.panel1, false);
			this.panel1.Size = new System.Drawing.Size(960, 40);
			this.panel1.TabIndex = 6;
			// 
			// btnImportieren
			// 
			this.btnImportieren.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.btnImportieren.Image = ((System.Drawing.Image)(resources.GetObject("btnImportieren.Image")));
			this.btnImportieren.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnImportieren.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnImportieren.Location = new System.Drawing.Point(464, 8);
			this.btnImportieren.Name = "btnImportieren";
			this.helpProvider1.SetShowHelp(this.btnImportieren, false);
			this.btnImportieren.Size = new System.Drawing.Size(148, 23);
			this.btnImportieren.TabIndex = 5;
			this.btnImportieren.Text = "&Belege importieren";
			this.btnImportieren.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnImportieren.Click += new System.EventHandler(this.btnImportieren_Click);
			// 
			// btnEinstellungen
			// 
			this.btnEinstellungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnEinstellungen.Image = ((System.Drawing.Image)(resources.GetObject("btnEinstellungen.Image")));
			this.btnEinstellungen.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnEinstellungen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnEinstellungen.Location = new System.Drawing.Point(840, 8);
			this.btnEinstellungen.Name = "btnEinstellungen";
			this.helpProvider1.SetShowHelp(this.btnEinstellungen, false);
			this.btnEinstellungen.Size = new System.Drawing.Size(120, 23);
			this.btnEinstellungen.TabIndex = 14;
			this.btnEinstellungen.Text = "&Einstellungen";
			this.btnEinstellungen.Visible = false;
			this.btnEinstellungen.Click += new System.EventHandler(this.btnEinstellungen_Click);
			// 
			// btnProtokoll
			// 
			this.btnProtokoll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnProtokoll.Image = ((System.Drawing.Image)(resources.GetObject("btnProtokoll.Image")));
			this.btnProtokoll.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnProtokoll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnProtokoll.Location = new System.Drawing.Point(732, 8);
			this.btnProtokoll.Name = "btnProtokoll";
			this.helpProvider1.SetShowHelp(this.btnProtokoll, false);
			this.btnProtokoll.Size = new System.Drawing.Size(104, 23);
			this.btnProtokoll.TabIndex = 13;
			this.btnProtokoll.Text = "&Protokoll";
			this.btnProtokoll.Visible = false;
			this.btnProtokoll.Click += new System.EventHandler(this.btnProtokoll_Click);
			// 
			// btnFilter
			// 
			this.btnFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.btnFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnFilter.Image")));
			this.btnFilter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnFilter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnFilter.Location = new System.Drawing.Point(312, 8);
			this.btnFilter.Name = "btnFilter";
			this.helpProvider1.SetShowHelp(this.btnFilter, false);
			this.btnFilter.Size = new System.Drawing.Size(148, 23);
			this.btnFilter.TabIndex = 4;
			this.btnFilter.Text = "&Belegtyp auswählen";
			this.btnFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
			// 
			// btnScannen
			// 
			this.btnScannen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.btnScannen.Image = ((System.Drawing.Image)(resources.GetObject("btnScannen.Image")));
			this.btnScannen.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnScannen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnScannen.Location = new System.Drawing.Point(204, 8);
			this.btnScannen.Name = "btnScannen";
			this.helpProvider1.SetShowHelp(this.btnScannen, false);
			this.btnScannen.Size = new System.Drawing.Size(104, 23);
			this.btnScannen.TabIndex = 3;
			this.btnScannen.Text = "&Scannen";
			this.btnScannen.Click += new System.EventHandler(this.btnScannen_Click);
			// 
			// splitter3
			// 
			this.splitter3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitter3.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.splitter3.Location = new System.Drawing.Point(0, 0);
			this.splitter3.Name = "splitter3";
			this.helpProvider1.SetShowHelp(this.splitter3, false);
			this.splitter3.Size = new System.Drawing.Size(960, 1);
			this.splitter3.TabIndex = 10;
			this.splitter3.TabStop = false;
			// 
			// cmdDMS
			// 
			this.cmdDMS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.cmdDMS.Image = ((System.Drawing.Image)(resources.GetObject("cmdDMS.Image")));
			this.cmdDMS.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cmdDMS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.cmdDMS.Location = new System.Drawing.Point(104, 8);
			this.cmdDMS.Name = "cmdDMS";
			this.helpProvider1.SetShowHelp(this.cmdDMS, false);
			this.cmdDMS.Size = new System.Drawing.Size(96, 23);
			this.cmdDMS.TabIndex = 2;
			this.cmdDMS.Text = "&Senden";
			this.cmdDMS.Click += new System.EventHandler(this.cmdDMS_Click);
			// 
			// cmdAbbrechen
			// 
			this.cmdAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdAbbrechen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.cmdAbbrechen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.cmdAbbrechen.Location = new System.Drawing.Point(4, 8);
			this.cmdAbbrechen.Name = "cmdAbbrechen";
			this.helpProvider1.SetShowHelp(this.cmdAbbrechen, false);
			this.cmdAbbrechen.Size = new System.Drawing.Size(96, 23);
			this.cmdAbbrechen.TabIndex = 1;
			this.cmdAbbrechen.Text = "&Abbrechen";
			this.cmdAbbrechen.Click += new System.EventHandler(this.cmdAbbrechen_Click);
			// 
			// cmdHilfe
			// 
			this.cmdHilfe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.cmdHilfe.Image = ((System.Drawing.Image)(resources.GetObject("cmdHilfe.Image")));
			this.cmdHilfe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cmdHilfe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.cmdHilfe.Location = new System.Drawing.Point(616, 8);
			this.cmdHilfe.Name = "cmdHilfe";
			this.helpProvider1.SetShowHelp(this.cmdHilfe, false);
			this.cmdHilfe.Size = new System.Drawing.Size(84, 23);
			this.cmdHilfe.TabIndex = 2;
			this.cmdHilfe.Text = "&Hilfe";
			this.cmdHilfe.Click += new System.EventHandler(this.cmdHilfe_Click);
			// 
			// statusBar1
			// 
			this.statusBar1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.statusBar1.Location = new System.Drawing.Point(0, 20);
			this.statusBar1.Name = "statusBar1";
			this.helpProvider1.SetShowHelp(this.statusBar1, false);
			this.statusBar1.Size = new System.Drawing.Size(960, 20);
			this.statusBar1.TabIndex = 6;
            this.statusBar1.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.statusBar1_HelpRequested);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.thumbnail1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.helpProvider1.SetShowHelp(this.panel2, false);
			this.panel2.Size = new System.Drawing.Size(176, 514);
			this.panel2.TabIndex = 0;
			// 
			// thumbnail1
			// 
			this.thumbnail1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.thumbnail1.Location = new System.Drawing.Point(0, 0);
			this.thumbnail1.Name = "thumbnail1";
			this.helpProvider1.SetShowHelp(this.thumbnail1, false);
			this.thumbnail1.Size = new System.Drawing.Size(176, 514);
			this.thumbnail1.TabIndex = 7;
			this.thumbnail1.OnSelectThumbnailItemHandler += new TORDEREL.DMS.Scanning.Thumbnail.SelectThumbnailItemEventHandler(this.thumbnail1_OnSelectThumbnailItemHandler);
            this.thumbnail1.Load += new System.EventHandler(this.thumbnail1_Load);
			this.thumbnail1.OnScalingItemEventHandler += new TORDEREL.DMS.Scanning.Thumbnail.ScalingItemEventHandler(this.thumbnail1_OnScalingItemEventHandler);
			this.thumbnail1.OnAlleAbwaehlenHandler += new TORDEREL.DMS.Scanning.Thumbnail.MarkierungEventHandler(this.thumbnail1_OnAlleAbwaehlenHandler);
			this.thumbnail1.OnAlleAuswaehlenHandler += new TORDEREL.DMS.Scanning.Thumbnail.MarkierungEventHandler(this.thumbnail1_OnAlleAuswaehlenHandler);
			this.thumbnail1.OnSelectedThumbnailChangedHandler += new TORDEREL.DMS.Scanning.Thumbnail.SelectedThumbnailChangedEventHandler(this.OnSelectedThumbnailChange);
			this.thumbnail1.OnDeleteSelectedItemsHandler += new TORDEREL.DMS.Scanning.Thumbnail.DeleteSelectedItemsEventHandler(this.thumbnail1_OnDeleteSelectedItemsHandler);
			this.thumbnail1.OnAppendSelectedItemsHandler += new TORDEREL.DMS.Scanning.Thumbnail.AppendSelectedItemsEventHandler(this.thumbnail1_OnAppendSelectedItemsHandler);
			this.thumbnail1.OnExportItemEventHandler += new TORDEREL.DMS.Scanning.Thumbnail.ExportItemEventHandler(this.thumbnail1_OnExportItemEventHandler);
			this.thumbnail1.OnUnbindSelectedItemsHandler += new TORDEREL.DMS.Scanning.Thumbnail.UnbindSelectedItemsEventHandler(this.thumbnail1_OnUnbindSelectedItemsHandler);
			this.thumbnail1.OnAblegenHandler += new TORDEREL.DMS.Scanning.Thumbnail.AblegenEventHandler(this.thumbnail1_OnAblegenHandler);
			this.thumbnail1.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.thumbnail1_HelpRequested);
			// 
			// splitter2
			// 
			this.splitter2.Cursor = System.Windows.Forms.Cursors.VSplit;
			this.splitter2.Enabled = false;
			this.splitter2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.splitter2.Location = new System.Drawing.Point(176, 0);
			this.splitter2.Name = "splitter2";
			this.helpProvider1.SetShowHelp(this.splitter2, false);
			this.splitter2.Size = new System.Drawing.Size(3, 514);
			this.splitter2.TabIndex = 1;
			this.splitter2.TabStop = false;
			this.splitter2.Visible = false;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.verschlagwortung1);
			this.panel3.Controls.Add(this.toolBar1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel3.Location = new System.Drawing.Point(760, 0);
			this.panel3.Name = "panel3";
			this.helpProvider1.SetShowHelp(this.panel3, false);
			this.panel3.Size = new System.Drawing.Size(200, 514);
			this.panel3.TabIndex = 2;
			// 
			// verschlagwortung1
			// 
			this.verschlagwortung1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.verschlagwortung1.IndexingBase = null;
			this.verschlagwortung1.Location = new System.Drawing.Point(0, 5);
			this.verschlagwortung1.Name = "verschlagwortung1";
			this.helpProvider1.SetShowHelp(this.verschlagwortung1, false);
			this.verschlagwortung1.Size = new System.Drawing.Size(200, 509);
			this.verschlagwortung1.StateChanged = false;
			this.verschlagwortung1.TabIndex = 8;
			this.verschlagwortung1.OnOcrPossibleHandler += new TORDEREL.DMS.Scanning.Verschlagwortung.OcrPossibleEventHandler(this.verschlagwortung1_OnOcrPossibleHandler);
			this.verschlagwortung1.OnScanningHandler += new TORDEREL.DMS.Scanning.Verschlagwortung.ScanningEventHandler(this.verschlagwortung1_OnScanningHandler);
			this.verschlagwortung1.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.verschlagwortung1_HelpRequested);
			this.verschlagwortung1.OnDeleteIndexingHandler += new TORDEREL.DMS.Scanning.Verschlagwortung.DeleteVerschlagwortungEventHandler(this.verschlagwortung1_OnDeleteIndexingHandler);
			this.verschlagwortung1.OnLeaveIndexingHandler += new TORDEREL.DMS.Scanning.Verschlagwortung.LeaveVerschlagwortungEventHandler(this.verschlagwortung1_OnLeaveVerschlagwortungHandler);
			// 
			// toolBar1
			// 
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tlbScannen,
            this.tlbBelegtypAendern,
            this.tlbSenden});
			this.toolBar1.ButtonSize = new System.Drawing.Size(16, 15);
			this.toolBar1.Divider = false;
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imageList1;
			this.toolBar1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.helpProvider1.SetShowHelp(this.toolBar1, false);
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(200, 5);
			this.toolBar1.TabIndex = 0;
			// 
			// tlbScannen
			// 
			this.tlbScannen.ImageIndex = 22;
			this.tlbScannen.ToolTipText = "Belege einscannen";
			this.tlbScannen.Visible = false;
			// 
			// tlbBelegtypAendern
			// 
			this.tlbBelegtypAendern.ImageIndex = 19;
			this.tlbBelegtypAendern.ToolTipText = "Belegtyp wechseln";
			this.tlbBelegtypAendern.Visible = false;
			// 
			// tlbSenden
			// 
			this.tlbSenden.ImageIndex = 23;
			this.tlbSenden.ToolTipText = "In die belegverwaltung online Senden";
			this.tlbSenden.Visible = false;
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// atala21
			// 
			this.atala21.AutoScroll = true;
			this.atala21.Dock = System.Windows.Forms.DockStyle.Fill;
			this.atala21.Location = new System.Drawing.Point(179, 0);
			this.atala21.Name = "atala21";
			this.helpProvider1.SetShowHelp(this.atala21, false);
			this.atala21.Size = new System.Drawing.Size(581, 514);
			this.atala21.TabIndex = 6;
			this.atala21.TabStop = false;
            this.atala21.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.atala21_HelpRequested);
			// 
			// timer1
			// 
			this.timer1.Interval = 200;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "D:\\IXVORO\\BelegTransfer 3.0\\bin\\Scan-Modul.chm";
			// 
			// DocumentTray
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(960, 554);
			this.Controls.Add(this.atala21);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.splitter2);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.HelpButton = true;
			this.helpProvider1.SetHelpKeyword(this, "Dokumentenkorb");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TableOfContents);
			this.helpProvider1.SetHelpString(this, "");
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "DocumentTray";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Scannen";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DocumentTray_KeyDown);
			this.Load += new System.EventHandler(this.DocumentTray_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.DocumentTray_HelpRequested);
			this.Closed += new System.EventHandler(this.DocumentTray_Closed);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}

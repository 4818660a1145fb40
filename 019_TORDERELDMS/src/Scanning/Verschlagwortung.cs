#if DEBUG
#define TRACE
#endif
using System;
using TORDEREL.IXVORO;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using TORDEREL.DMS.Scanning.Resources;

namespace TORDEREL.DMS.Scanning
{
	/// <summary>
	/// Zusammenfassung für Verschlagwortung.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class Verschlagwortung : UserControl
	{
		private System.ComponentModel.IContainer components;
		private VerschlagwortungFach m_objVerschlagFach;
		private System.Windows.Forms.GroupBox grpDocumentOptions;
		private System.Windows.Forms.Button cmdUebernehmen;
		private ArrayList m_arobjVerschlag;
		private ArrayList m_arobjIndices;
		private bool m_blnFocusWechselErlaubt;
		//The manual changed event to prevent automatic event triggering
		private bool _stateChanged;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.TextBox txtBelegnummer;
		private System.Windows.Forms.TextBox txtBetrag;
		private System.Windows.Forms.Label lblBelegdatum;
		private System.Windows.Forms.Label lblBelegnummer;
		private System.Windows.Forms.DateTimePicker dateTimePickerBelegdatum;
		private System.Windows.Forms.Label lblBetrag;
		private System.Windows.Forms.ComboBox cboWaehrung;
		private System.Windows.Forms.TextBox txtBezeichnung;
		private System.Windows.Forms.Label lblBezeichnung;
		private System.Windows.Forms.Label lblNotiz;
		private System.Windows.Forms.TextBox txtNotiz;
		private System.Windows.Forms.RadioButton rdoPosteingang;
		private System.Windows.Forms.RadioButton rdoOrdner;
		private System.Windows.Forms.Label lblGroesse;
		private System.Windows.Forms.TextBox txtGroesse;
		private System.Windows.Forms.TextBox txtAufloesung;
		private System.Windows.Forms.Label lblAufloesung;
		private System.Windows.Forms.TextBox txtKompression;
		private System.Windows.Forms.Label lblKompression;
		private System.Windows.Forms.TextBox txtInfo;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.TextBox txtAnzFarben;
		private System.Windows.Forms.Label lblAnzFarben;
		private System.Windows.Forms.TextBox txtSeiten;
		private System.Windows.Forms.Label lblSeiten;
		private System.Windows.Forms.Button cmdLoeschen;
		private System.Windows.Forms.Button btnScaling;
		private System.Windows.Forms.Label lblBerater;
		private System.Windows.Forms.TextBox txtBerater;
		private System.Windows.Forms.Label lblMandant;
		private System.Windows.Forms.TextBox txtMandantName;
		private System.Windows.Forms.TextBox txtBelegtypen;
		private System.Windows.Forms.Label lblBelegtypen;
		private bool m_flagPlusKeyPressed;

		public event DeleteVerschlagwortungEventHandler OnDeleteIndexingHandler;
		public event LeaveVerschlagwortungEventHandler OnLeaveIndexingHandler;
		public event OcrPossibleEventHandler OnOcrPossibleHandler;
		public event ScanningEventHandler OnScanningHandler;

		/// <summary>
		/// Initialisierung der Komponente
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Verschlagwortung));
			this.grpDocumentOptions = new System.Windows.Forms.GroupBox();
			this.btnScaling = new System.Windows.Forms.Button();
			this.cmdLoeschen = new System.Windows.Forms.Button();
			this.txtSeiten = new System.Windows.Forms.TextBox();
			this.lblSeiten = new System.Windows.Forms.Label();
			this.txtAnzFarben = new System.Windows.Forms.TextBox();
			this.lblAnzFarben = new System.Windows.Forms.Label();
			this.txtInfo = new System.Windows.Forms.TextBox();
			this.lblInfo = new System.Windows.Forms.Label();
			this.txtKompression = new System.Windows.Forms.TextBox();
			this.lblKompression = new System.Windows.Forms.Label();
			this.txtAufloesung = new System.Windows.Forms.TextBox();
			this.lblAufloesung = new System.Windows.Forms.Label();
			this.txtGroesse = new System.Windows.Forms.TextBox();
			this.lblGroesse = new System.Windows.Forms.Label();
			this.rdoOrdner = new System.Windows.Forms.RadioButton();
			this.rdoPosteingang = new System.Windows.Forms.RadioButton();
			this.txtNotiz = new System.Windows.Forms.TextBox();
			this.lblNotiz = new System.Windows.Forms.Label();
			this.txtBezeichnung = new System.Windows.Forms.TextBox();
			this.lblBezeichnung = new System.Windows.Forms.Label();
			this.cboWaehrung = new System.Windows.Forms.ComboBox();
			this.lblBetrag = new System.Windows.Forms.Label();
			this.dateTimePickerBelegdatum = new System.Windows.Forms.DateTimePicker();
			this.cmdUebernehmen = new System.Windows.Forms.Button();
			this.txtBelegnummer = new System.Windows.Forms.TextBox();
			this.txtBetrag = new System.Windows.Forms.TextBox();
			this.lblBelegdatum = new System.Windows.Forms.Label();
			this.lblBelegnummer = new System.Windows.Forms.Label();
			this.txtBelegtypen = new System.Windows.Forms.TextBox();
			this.lblBelegtypen = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.lblBerater = new System.Windows.Forms.Label();
			this.txtBerater = new System.Windows.Forms.TextBox();
			this.lblMandant = new System.Windows.Forms.Label();
			this.txtMandantName = new System.Windows.Forms.TextBox();
			this.grpDocumentOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpDocumentOptions
			// 
			this.grpDocumentOptions.AccessibleDescription = resources.GetString("grpDocumentOptions.AccessibleDescription");
			this.grpDocumentOptions.AccessibleName = resources.GetString("grpDocumentOptions.AccessibleName");
			this.grpDocumentOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpDocumentOptions.Anchor")));
			this.grpDocumentOptions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpDocumentOptions.BackgroundImage")));
			this.grpDocumentOptions.Controls.Add(this.btnScaling);
			this.grpDocumentOptions.Controls.Add(this.cmdLoeschen);
			this.grpDocumentOptions.Controls.Add(this.txtSeiten);
			this.grpDocumentOptions.Controls.Add(this.lblSeiten);
			this.grpDocumentOptions.Controls.Add(this.txtAnzFarben);
			this.grpDocumentOptions.Controls.Add(this.lblAnzFarben);
			this.grpDocumentOptions.Controls.Add(this.txtInfo);
			this.grpDocumentOptions.Controls.Add(this.lblInfo);
			this.grpDocumentOptions.Controls.Add(this.txtKompression);
			this.grpDocumentOptions.Controls.Add(this.lblKompression);
			this.grpDocumentOptions.Controls.Add(this.txtAufloesung);
			this.grpDocumentOptions.Controls.Add(this.lblAufloesung);
			this.grpDocumentOptions.Controls.Add(this.txtGroesse);
			this.grpDocumentOptions.Controls.Add(this.lblGroesse);
			this.grpDocumentOptions.Controls.Add(this.rdoOrdner);
			this.grpDocumentOptions.Controls.Add(this.rdoPosteingang);
			this.grpDocumentOptions.Controls.Add(this.txtNotiz);
			this.grpDocumentOptions.Controls.Add(this.lblNotiz);
			this.grpDocumentOptions.Controls.Add(this.txtBezeichnung);
			this.grpDocumentOptions.Controls.Add(this.lblBezeichnung);
			this.grpDocumentOptions.Controls.Add(this.cboWaehrung);
			this.grpDocumentOptions.Controls.Add(this.lblBetrag);
			this.grpDocumentOptions.Controls.Add(this.dateTimePickerBelegdatum);
			this.grpDocumentOptions.Controls.Add(this.cmdUebernehmen);
			this.grpDocumentOptions.Controls.Add(this.txtBelegnummer);
			this.grpDocumentOptions.Controls.Add(this.txtBetrag);
			this.grpDocumentOptions.Controls.Add(this.lblBelegdatum);
			this.grpDocumentOptions.Controls.Add(this.lblBelegnummer);
			this.grpDocumentOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpDocumentOptions.Dock")));
			this.grpDocumentOptions.Enabled = ((bool)(resources.GetObject("grpDocumentOptions.Enabled")));
			this.grpDocumentOptions.Font = ((System.Drawing.Font)(resources.GetObject("grpDocumentOptions.Font")));
			this.grpDocumentOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpDocumentOptions.ImeMode")));
			this.grpDocumentOptions.Location = ((System.Drawing.Point)(resources.GetObject("grpDocumentOptions.Location")));
			this.grpDocumentOptions.Name = "grpDocumentOptions";
			this.grpDocumentOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpDocumentOptions.RightToLeft")));
			this.grpDocumentOptions.Size = ((System.Drawing.Size)(resources.GetObject("grpDocumentOptions.Size")));
			this.grpDocumentOptions.TabIndex = ((int)(resources.GetObject("grpDocumentOptions.TabIndex")));
			this.grpDocumentOptions.TabStop = false;
			this.grpDocumentOptions.Text = resources.GetString("grpDocumentOptions.Text");
			this.toolTip1.SetToolTip(this.grpDocumentOptions, resources.GetString("grpDocumentOptions.ToolTip"));
			this.grpDocumentOptions.Visible = ((bool)(resources.GetObject("grpDocumentOptions.Visible")));
			// 
			// btnScaling
			// 
			this.btnScaling.AccessibleDescription = resources.GetString("btnScaling.AccessibleDescription");
			this.btnScaling.AccessibleName = resources.GetString("btnScaling.AccessibleName");
			this.btnScaling.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnScaling.Anchor")));
			this.btnScaling.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnScaling.BackgroundImage")));
			this.btnScaling.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnScaling.Dock")));
			this.btnScaling.Enabled = ((bool)(resources.GetObject("btnScaling.Enabled")));
			this.btnScaling.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnScaling.FlatStyle")));
			this.btnScaling.Font = ((System.Drawing.Font)(resources.GetObject("btnScaling.Font")));
			this.btnScaling.Image = ((System.Drawing.Image)(resources.GetObject("btnScaling.Image")));
			this.btnScaling.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnScaling.ImageAlign")));
			this.btnScaling.ImageIndex = ((int)(resources.GetObject("btnScaling.ImageIndex")));
			this.btnScaling.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnScaling.ImeMode")));
			this.btnScaling.Location = ((System.Drawing.Point)(resources.GetObject("btnScaling.Location")));
			this.btnScaling.Name = "btnScaling";
			this.btnScaling.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnScaling.RightToLeft")));
			this.btnScaling.Size = ((System.Drawing.Size)(resources.GetObject("btnScaling.Size")));
			this.btnScaling.TabIndex = ((int)(resources.GetObject("btnScaling.TabIndex")));
			this.btnScaling.Text = resources.GetString("btnScaling.Text");
			this.btnScaling.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnScaling.TextAlign")));
			this.toolTip1.SetToolTip(this.btnScaling, resources.GetString("btnScaling.ToolTip"));
			this.btnScaling.Visible = ((bool)(resources.GetObject("btnScaling.Visible")));
			this.btnScaling.Click += new System.EventHandler(this.btnScaling_Click);
			// 
			// cmdLoeschen
			// 
			this.cmdLoeschen.AccessibleDescription = resources.GetString("cmdLoeschen.AccessibleDescription");
			this.cmdLoeschen.AccessibleName = resources.GetString("cmdLoeschen.AccessibleName");
			this.cmdLoeschen.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmdLoeschen.Anchor")));
			this.cmdLoeschen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdLoeschen.BackgroundImage")));
			this.cmdLoeschen.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmdLoeschen.Dock")));
			this.cmdLoeschen.Enabled = ((bool)(resources.GetObject("cmdLoeschen.Enabled")));
			this.cmdLoeschen.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cmdLoeschen.FlatStyle")));
			this.cmdLoeschen.Font = ((System.Drawing.Font)(resources.GetObject("cmdLoeschen.Font")));
			this.cmdLoeschen.Image = ((System.Drawing.Image)(resources.GetObject("cmdLoeschen.Image")));
			this.cmdLoeschen.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdLoeschen.ImageAlign")));
			this.cmdLoeschen.ImageIndex = ((int)(resources.GetObject("cmdLoeschen.ImageIndex")));
			this.cmdLoeschen.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmdLoeschen.ImeMode")));
			this.cmdLoeschen.Location = ((System.Drawing.Point)(resources.GetObject("cmdLoeschen.Location")));
			this.cmdLoeschen.Name = "cmdLoeschen";
			this.cmdLoeschen.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmdLoeschen.RightToLeft")));
			this.cmdLoeschen.Size = ((System.Drawing.Size)(resources.GetObject("cmdLoeschen.Size")));
			this.cmdLoeschen.TabIndex = ((int)(resources.GetObject("cmdLoeschen.TabIndex")));
			this.cmdLoeschen.Text = resources.GetString("cmdLoeschen.Text");
			this.cmdLoeschen.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdLoeschen.TextAlign")));
			this.toolTip1.SetToolTip(this.cmdLoeschen, resources.GetString("cmdLoeschen.ToolTip"));
			this.cmdLoeschen.Visible = ((bool)(resources.GetObject("cmdLoeschen.Visible")));
			this.cmdLoeschen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Verschlagwortung1_PlusKeyMethod);
			this.cmdLoeschen.Click += new System.EventHandler(this.cmdLoeschen_Click);
			this.cmdLoeschen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Verschlagwortung_KeyDown);
			// 
			// txtSeiten
			// 
			this.txtSeiten.AccessibleDescription = resources.GetString("txtSeiten.AccessibleDescription");
			this.txtSeiten.AccessibleName = resources.GetString("txtSeiten.AccessibleName");
			this.txtSeiten.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtSeiten.Anchor")));
			this.txtSeiten.AutoSize = ((bool)(resources.GetObject("txtSeiten.AutoSize")));
			this.txtSeiten.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtSeiten.BackgroundImage")));
			this.txtSeiten.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtSeiten.Dock")));
			this.txtSeiten.Enabled = ((bool)(resources.GetObject("txtSeiten.Enabled")));
			this.txtSeiten.Font = ((System.Drawing.Font)(resources.GetObject("txtSeiten.Font")));
			this.txtSeiten.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtSeiten.ImeMode")));
			this.txtSeiten.Location = ((System.Drawing.Point)(resources.GetObject("txtSeiten.Location")));
			this.txtSeiten.MaxLength = ((int)(resources.GetObject("txtSeiten.MaxLength")));
			this.txtSeiten.Multiline = ((bool)(resources.GetObject("txtSeiten.Multiline")));
			this.txtSeiten.Name = "txtSeiten";
			this.txtSeiten.PasswordChar = ((char)(resources.GetObject("txtSeiten.PasswordChar")));
			this.txtSeiten.ReadOnly = true;
			this.txtSeiten.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtSeiten.RightToLeft")));
			this.txtSeiten.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtSeiten.ScrollBars")));
			this.txtSeiten.Size = ((System.Drawing.Size)(resources.GetObject("txtSeiten.Size")));
			this.txtSeiten.TabIndex = ((int)(resources.GetObject("txtSeiten.TabIndex")));
			this.txtSeiten.Text = resources.GetString("txtSeiten.Text");
			this.txtSeiten.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtSeiten.TextAlign")));
			this.toolTip1.SetToolTip(this.txtSeiten, resources.GetString("txtSeiten.ToolTip"));
			this.txtSeiten.Visible = ((bool)(resources.GetObject("txtSeiten.Visible")));
			this.txtSeiten.WordWrap = ((bool)(resources.GetObject("txtSeiten.WordWrap")));
			this.lblSeiten.AccessibleDescription = resources.GetString("lblSeiten.AccessibleDescription");
			this.lblSeiten.AccessibleName = resources.GetString("lblSeiten.AccessibleName");
			this.lblSeiten.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSeiten.Anchor")));
			this.lblSeiten.AutoSize = ((bool)(resources.GetObject("lblSeiten.AutoSize")));
			this.lblSeiten.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSeiten.Dock")));
			this.lblSeiten.Enabled = ((bool)(resources.GetObject("lblSeiten.Enabled")));
			this.lblSeiten.Font = ((System.Drawing.Font)(resources.GetObject("lblSeiten.Font")));
			this.lblSeiten.Image = ((System.Drawing.Image)(resources.GetObject("lblSeiten.Image")));
			this.lblSeiten.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSeiten.ImageAlign")));
			this.lblSeiten.ImageIndex = ((int)(resources.GetObject("lblSeiten.ImageIndex")));
			this.lblSeiten.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSeiten.ImeMode")));
			this.lblSeiten.Location = ((System.Drawing.Point)(resources.GetObject("lblSeiten.Location")));
			this.lblSeiten.Name = "lblSeiten";
			this.lblSeiten.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSeiten.RightToLeft")));
			this.lblSeiten.Size = ((System.Drawing.Size)(resources.GetObject("lblSeiten.Size")));
			this.lblSeiten.TabIndex = ((int)(resources.GetObject("lblSeiten.TabIndex")));
			this.lblSeiten.Text = resources.GetString("lblSeiten.Text");
			this.lblSeiten.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSeiten.TextAlign")));
			this.toolTip1.SetToolTip(this.lblSeiten, resources.GetString("lblSeiten.ToolTip"));
			this.lblSeiten.Visible = ((bool)(resources.GetObject("lblSeiten.Visible")));
			// 
			// txtAnzFarben
			// 
			this.txtAnzFarben.AcceptsReturn = true;
			this.txtAnzFarben.AccessibleDescription = resources.GetString("txtAnzFarben.AccessibleDescription");
			this.txtAnzFarben.AccessibleName = resources.GetString("txtAnzFarben.AccessibleName");
			this.txtAnzFarben.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtAnzFarben.Anchor")));
			this.txtAnzFarben.AutoSize = ((bool)(resources.GetObject("txtAnzFarben.AutoSize")));
			this.txtAnzFarben.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtAnzFarben.BackgroundImage")));
			this.txtAnzFarben.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtAnzFarben.Dock")));
			this.txtAnzFarben.Enabled = ((bool)(resources.GetObject("txtAnzFarben.Enabled")));
			this.txtAnzFarben.Font = ((System.Drawing.Font)(resources.GetObject("txtAnzFarben.Font")));
			this.txtAnzFarben.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtAnzFarben.ImeMode")));
			this.txtAnzFarben.Location = ((System.Drawing.Point)(resources.GetObject("txtAnzFarben.Location")));
			this.txtAnzFarben.MaxLength = ((int)(resources.GetObject("txtAnzFarben.MaxLength")));
			this.txtAnzFarben.Multiline = ((bool)(resources.GetObject("txtAnzFarben.Multiline")));
			this.txtAnzFarben.Name = "txtAnzFarben";
			this.txtAnzFarben.PasswordChar = ((char)(resources.GetObject("txtAnzFarben.PasswordChar")));
			this.txtAnzFarben.ReadOnly = true;
			this.txtAnzFarben.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtAnzFarben.RightToLeft")));
			this.txtAnzFarben.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtAnzFarben.ScrollBars")));
			this.txtAnzFarben.Size = ((System.Drawing.Size)(resources.GetObject("txtAnzFarben.Size")));
			this.txtAnzFarben.TabIndex = ((int)(resources.GetObject("txtAnzFarben.TabIndex")));
			this.txtAnzFarben.Text = resources.GetString("txtAnzFarben.Text");
			this.txtAnzFarben.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtAnzFarben.TextAlign")));
			this.toolTip1.SetToolTip(this.txtAnzFarben, resources.GetString("txtAnzFarben.ToolTip"));
			this.txtAnzFarben.Visible = ((bool)(resources.GetObject("txtAnzFarben.Visible")));
			this.txtAnzFarben.WordWrap = ((bool)(resources.GetObject("txtAnzFarben.WordWrap")));
			this.lblAnzFarben.AccessibleDescription = resources.GetString("lblAnzFarben.AccessibleDescription");
			this.lblAnzFarben.AccessibleName = resources.GetString("lblAnzFarben.AccessibleName");
			this.lblAnzFarben.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblAnzFarben.Anchor")));
			this.lblAnzFarben.AutoSize = ((bool)(resources.GetObject("lblAnzFarben.AutoSize")));
			this.lblAnzFarben.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblAnzFarben.Dock")));
			this.lblAnzFarben.Enabled = ((bool)(resources.GetObject("lblAnzFarben.Enabled")));
			this.lblAnzFarben.Font = ((System.Drawing.Font)(resources.GetObject("lblAnzFarben.Font")));
			this.lblAnzFarben.Image = ((System.Drawing.Image)(resources.GetObject("lblAnzFarben.Image")));
			this.lblAnzFarben.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAnzFarben.ImageAlign")));
			this.lblAnzFarben.ImageIndex = ((int)(resources.GetObject("lblAnzFarben.ImageIndex")));
			this.lblAnzFarben.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblAnzFarben.ImeMode")));
			this.lblAnzFarben.Location = ((System.Drawing.Point)(resources.GetObject("lblAnzFarben.Location")));
			this.lblAnzFarben.Name = "lblAnzFarben";
			this.lblAnzFarben.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblAnzFarben.RightToLeft")));
			this.lblAnzFarben.Size = ((System.Drawing.Size)(resources.GetObject("lblAnzFarben.Size")));
			this.lblAnzFarben.TabIndex = ((int)(resources.GetObject("lblAnzFarben.TabIndex")));
			this.lblAnzFarben.Text = resources.GetString("lblAnzFarben.Text");
			this.lblAnzFarben.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAnzFarben.TextAlign")));
			this.toolTip1.SetToolTip(this.lblAnzFarben, resources.GetString("lblAnzFarben.ToolTip"));
			this.lblAnzFarben.Visible = ((bool)(resources.GetObject("lblAnzFarben.Visible")));
			// 
			// txtInfo
			// 
			this.txtInfo.AccessibleDescription = resources.GetString("txtInfo.AccessibleDescription");
			this.txtInfo.AccessibleName = resources.GetString("txtInfo.AccessibleName");
			this.txtInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtInfo.Anchor")));
			this.txtInfo.AutoSize = ((bool)(resources.GetObject("txtInfo.AutoSize")));
			this.txtInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtInfo.BackgroundImage")));
			this.txtInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtInfo.Dock")));
			this.txtInfo.Enabled = ((bool)(resources.GetObject("txtInfo.Enabled")));
			this.txtInfo.Font = ((System.Drawing.Font)(resources.GetObject("txtInfo.Font")));
			this.txtInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtInfo.ImeMode")));
			this.txtInfo.Location = ((System.Drawing.Point)(resources.GetObject("txtInfo.Location")));
			this.txtInfo.MaxLength = ((int)(resources.GetObject("txtInfo.MaxLength")));
			this.txtInfo.Multiline = ((bool)(resources.GetObject("txtInfo.Multiline")));
			this.txtInfo.Name = "txtInfo";
			this.txtInfo.PasswordChar = ((char)(resources.GetObject("txtInfo.PasswordChar")));
			this.txtInfo.ReadOnly = true;
			this.txtInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtInfo.RightToLeft")));
			this.txtInfo.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtInfo.ScrollBars")));
			this.txtInfo.Size = ((System.Drawing.Size)(resources.GetObject("txtInfo.Size")));
			this.txtInfo.TabIndex = ((int)(resources.GetObject("txtInfo.TabIndex")));
			this.txtInfo.Text = resources.GetString("txtInfo.Text");
			this.txtInfo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtInfo.TextAlign")));
			this.toolTip1.SetToolTip(this.txtInfo, resources.GetString("txtInfo.ToolTip"));
			this.txtInfo.Visible = ((bool)(resources.GetObject("txtInfo.Visible")));
			this.txtInfo.WordWrap = ((bool)(resources.GetObject("txtInfo.WordWrap")));
			this.lblInfo.AccessibleDescription = resources.GetString("lblInfo.AccessibleDescription");
			this.lblInfo.AccessibleName = resources.GetString("lblInfo.AccessibleName");
			this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblInfo.Anchor")));
			this.lblInfo.AutoSize = ((bool)(resources.GetObject("lblInfo.AutoSize")));
			this.lblInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblInfo.Dock")));
			this.lblInfo.Enabled = ((bool)(resources.GetObject("lblInfo.Enabled")));
			this.lblInfo.Font = ((System.Drawing.Font)(resources.GetObject("lblInfo.Font")));
			this.lblInfo.Image = ((System.Drawing.Image)(resources.GetObject("lblInfo.Image")));
			this.lblInfo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblInfo.ImageAlign")));
			this.lblInfo.ImageIndex = ((int)(resources.GetObject("lblInfo.ImageIndex")));
			this.lblInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblInfo.ImeMode")));
			this.lblInfo.Location = ((System.Drawing.Point)(resources.GetObject("lblInfo.Location")));
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblInfo.RightToLeft")));
			this.lblInfo.Size = ((System.Drawing.Size)(resources.GetObject("lblInfo.Size")));
			this.lblInfo.TabIndex = ((int)(resources.GetObject("lblInfo.TabIndex")));
			this.lblInfo.Text = resources.GetString("lblInfo.Text");
			this.lblInfo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblInfo.TextAlign")));
			this.toolTip1.SetToolTip(this.lblInfo, resources.GetString("lblInfo.ToolTip"));
			this.lblInfo.Visible = ((bool)(resources.GetObject("lblInfo.Visible")));
			// 
			// txtKompression
			// 
			this.txtKompression.AccessibleDescription = resources.GetString("txtKompression.AccessibleDescription");
			this.txtKompression.AccessibleName = resources.GetString("txtKompression.AccessibleName");
			this.txtKompression.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtKompression.Anchor")));
			this.txtKompression.AutoSize = ((bool)(resources.GetObject("txtKompression.AutoSize")));
			this.txtKompression.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtKompression.BackgroundImage")));
			this.txtKompression.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtKompression.Dock")));
			this.txtKompression.Enabled = ((bool)(resources.GetObject("txtKompression.Enabled")));
			this.txtKompression.Font = ((System.Drawing.Font)(resources.GetObject("txtKompression.Font")));
			this.txtKompression.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtKompression.ImeMode")));
			this.txtKompression.Location = ((System.Drawing.Point)(resources.GetObject("txtKompression.Location")));
			this.txtKompression.MaxLength = ((int)(resources.GetObject("txtKompression.MaxLength")));
			this.txtKompression.Multiline = ((bool)(resources.GetObject("txtKompression.Multiline")));
			this.txtKompression.Name = "txtKompression";
			this.txtKompression.PasswordChar = ((char)(resources.GetObject("txtKompression.PasswordChar")));
			this.txtKompression.ReadOnly = true;
			this.txtKompression.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtKompression.RightToLeft")));
			this.txtKompression.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtKompression.ScrollBars")));
			this.txtKompression.Size = ((System.Drawing.Size)(resources.GetObject("txtKompression.Size")));
			this.txtKompression.TabIndex = ((int)(resources.GetObject("txtKompression.TabIndex")));
			this.txtKompression.Text = resources.GetString("txtKompression.Text");
			this.txtKompression.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtKompression.TextAlign")));
			this.toolTip1.SetToolTip(this.txtKompression, resources.GetString("txtKompression.ToolTip"));
			this.txtKompression.Visible = ((bool)(resources.GetObject("txtKompression.Visible")));
			this.txtKompression.WordWrap = ((bool)(resources.GetObject("txtKompression.WordWrap")));
			this.lblKompression.AccessibleDescription = resources.GetString("lblKompression.AccessibleDescription");
			this.lblKompression.AccessibleName = resources.GetString("lblKompression.AccessibleName");
			this.lblKompression.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblKompression.Anchor")));
			this.lblKompression.AutoSize = ((bool)(resources.GetObject("lblKompression.AutoSize")));
			this.lblKompression.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblKompression.Dock")));
			this.lblKompression.Enabled = ((bool)(resources.GetObject("lblKompression.Enabled")));
			this.lblKompression.Font = ((System.Drawing.Font)(resources.GetObject("lblKompression.Font")));
			this.lblKompression.Image = ((System.Drawing.Image)(resources.GetObject("lblKompression.Image")));
			this.lblKompression.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblKompression.ImageAlign")));
			this.lblKompression.ImageIndex = ((int)(resources.GetObject("lblKompression.ImageIndex")));
			this.lblKompression.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblKompression.ImeMode")));
			this.lblKompression.Location = ((System.Drawing.Point)(resources.GetObject("lblKompression.Location")));
			this.lblKompression.Name = "lblKompression";
			this.lblKompression.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblKompression.RightToLeft")));
			this.lblKompression.Size = ((System.Drawing.Size)(resources.GetObject("lblKompression.Size")));
			this.lblKompression.TabIndex = ((int)(resources.GetObject("lblKompression.TabIndex")));
			this.lblKompression.Text = resources.GetString("lblKompression.Text");
			this.lblKompression.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblKompression.TextAlign")));
			this.toolTip1.SetToolTip(this.lblKompression, resources.GetString("lblKompression.ToolTip"));
			this.lblKompression.Visible = ((bool)(resources.GetObject("lblKompression.Visible")));
			// 
			// txtAufloesung
			// 
			this.txtAufloesung.AccessibleDescription = resources.GetString("txtAufloesung.AccessibleDescription");
			this.txtAufloesung.AccessibleName = resources.GetString("txtAufloesung.AccessibleName");
			this.txtAufloesung.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtAufloesung.Anchor")));
			this.txtAufloesung.AutoSize = ((bool)(resources.GetObject("txtAufloesung.AutoSize")));
			this.txtAufloesung.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtAufloesung.BackgroundImage")));
			this.txtAufloesung.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtAufloesung.Dock")));
			this.txtAufloesung.Enabled = ((bool)(resources.GetObject("txtAufloesung.Enabled")));
			this.txtAufloesung.Font = ((System.Drawing.Font)(resources.GetObject("txtAufloesung.Font")));
			this.txtAufloesung.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtAufloesung.ImeMode")));
			this.txtAufloesung.Location = ((System.Drawing.Point)(resources.GetObject("txtAufloesung.Location")));
			this.txtAufloesung.MaxLength = ((int)(resources.GetObject("txtAufloesung.MaxLength")));
			this.txtAufloesung.Multiline = ((bool)(resources.GetObject("txtAufloesung.Multiline")));
			this.txtAufloesung.Name = "txtAufloesung";
			this.txtAufloesung.PasswordChar = ((char)(resources.GetObject("txtAufloesung.PasswordChar")));
			this.txtAufloesung.ReadOnly = true;
			this.txtAufloesung.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtAufloesung.RightToLeft")));
			this.txtAufloesung.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtAufloesung.ScrollBars")));
			this.txtAufloesung.Size = ((System.Drawing.Size)(resources.GetObject("txtAufloesung.Size")));
			this.txtAufloesung.TabIndex = ((int)(resources.GetObject("txtAufloesung.TabIndex")));
			this.txtAufloesung.Text = resources.GetString("txtAufloesung.Text");
			this.txtAufloesung.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtAufloesung.TextAlign")));
			this.toolTip1.SetToolTip(this.txtAufloesung, resources.GetString("txtAufloesung.ToolTip"));
			this.txtAufloesung.Visible = ((bool)(resources.GetObject("txtAufloesung.Visible")));
			this.txtAufloesung.WordWrap = ((bool)(resources.GetObject("txtAufloesung.WordWrap")));
			this.lblAufloesung.AccessibleDescription = resources.GetString("lblAufloesung.AccessibleDescription");
			this.lblAufloesung.AccessibleName = resources.GetString("lblAufloesung.AccessibleName");
			this.lblAufloesung.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblAufloesung.Anchor")));
			this.lblAufloesung.AutoSize = ((bool)(resources.GetObject("lblAufloesung.AutoSize")));
			this.lblAufloesung.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblAufloesung.Dock")));
			this.lblAufloesung.Enabled = ((bool)(resources.GetObject("lblAufloesung.Enabled")));
			this.lblAufloesung.Font = ((System.Drawing.Font)(resources.GetObject("lblAufloesung.Font")));
			this.lblAufloesung.Image = ((System.Drawing.Image)(resources.GetObject("lblAufloesung.Image")));
			this.lblAufloesung.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAufloesung.ImageAlign")));
			this.lblAufloesung.ImageIndex = ((int)(resources.GetObject("lblAufloesung.ImageIndex")));
			this.lblAufloesung.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblAufloesung.ImeMode")));
			this.lblAufloesung.Location = ((System.Drawing.Point)(resources.GetObject("lblAufloesung.Location")));
			this.lblAufloesung.Name = "lblAufloesung";
			this.lblAufloesung.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblAufloesung.RightToLeft")));
			this.lblAufloesung.Size = ((System.Drawing.Size)(resources.GetObject("lblAufloesung.Size")));
			this.lblAufloesung.TabIndex = ((int)(resources.GetObject("lblAufloesung.TabIndex")));
			this.lblAufloesung.Text = resources.GetString("lblAufloesung.Text");
			this.lblAufloesung.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAufloesung.TextAlign")));
			this.toolTip1.SetToolTip(this.lblAufloesung, resources.GetString("lblAufloesung.ToolTip"));
			this.lblAufloesung.Visible = ((bool)(resources.GetObject("lblAufloesung.Visible")));
			// 
			// txtGroesse
			// 
			this.txtGroesse.AccessibleDescription = resources.GetString("txtGroesse.AccessibleDescription");
			this.txtGroesse.AccessibleName = resources.GetString("txtGroesse.AccessibleName");
			this.txtGroesse.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtGroesse.Anchor")));
			this.txtGroesse.AutoSize = ((bool)(resources.GetObject("txtGroesse.AutoSize")));
			this.txtGroesse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtGroesse.BackgroundImage")));
			this.txtGroesse.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtGroesse.Dock")));
			this.txtGroesse.Enabled = ((bool)(resources.GetObject("txtGroesse.Enabled")));
			this.txtGroesse.Font = ((System.Drawing.Font)(resources.GetObject("txtGroesse.Font")));
			this.txtGroesse.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtGroesse.ImeMode")));
			this.txtGroesse.Location = ((System.Drawing.Point)(resources.GetObject("txtGroesse.Location")));
			this.txtGroesse.MaxLength = ((int)(resources.GetObject("txtGroesse.MaxLength")));
			this.txtGroesse.Multiline = ((bool)(resources.GetObject("txtGroesse.Multiline")));
			this.txtGroesse.Name = "txtGroesse";
			this.txtGroesse.PasswordChar = ((char)(resources.GetObject("txtGroesse.PasswordChar")));
			this.txtGroesse.ReadOnly = true;
			this.txtGroesse.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtGroesse.RightToLeft")));
			this.txtGroesse.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtGroesse.ScrollBars")));
			this.txtGroesse.Size = ((System.Drawing.Size)(resources.GetObject("txtGroesse.Size")));
			this.txtGroesse.TabIndex = ((int)(resources.GetObject("txtGroesse.TabIndex")));
			this.txtGroesse.Text = resources.GetString("txtGroesse.Text");
			this.txtGroesse.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtGroesse.TextAlign")));
			this.toolTip1.SetToolTip(this.txtGroesse, resources.GetString("txtGroesse.ToolTip"));
			this.txtGroesse.Visible = ((bool)(resources.GetObject("txtGroesse.Visible")));
			this.txtGroesse.WordWrap = ((bool)(resources.GetObject("txtGroesse.WordWrap")));
			this.lblGroesse.AccessibleDescription = resources.GetString("lblGroesse.AccessibleDescription");
			this.lblGroesse.AccessibleName = resources.GetString("lblGroesse.AccessibleName");
			this.lblGroesse.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblGroesse.Anchor")));
			this.lblGroesse.AutoSize = ((bool)(resources.GetObject("lblGroesse.AutoSize")));
			this.lblGroesse.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblGroesse.Dock")));
			this.lblGroesse.Enabled = ((bool)(resources.GetObject("lblGroesse.Enabled")));
			this.lblGroesse.Font = ((System.Drawing.Font)(resources.GetObject("lblGroesse.Font")));
			this.lblGroesse.Image = ((System.Drawing.Image)(resources.GetObject("lblGroesse.Image")));
			this.lblGroesse.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblGroesse.ImageAlign")));
			this.lblGroesse.ImageIndex = ((int)(resources.GetObject("lblGroesse.ImageIndex")));
			this.lblGroesse.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblGroesse.ImeMode")));
			this.lblGroesse.Location = ((System.Drawing.Point)(resources.GetObject("lblGroesse.Location")));
			this.lblGroesse.Name = "lblGroesse";
			this.lblGroesse.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblGroesse.RightToLeft")));
			this.lblGroesse.Size = ((System.Drawing.Size)(resources.GetObject("lblGroesse.Size")));
			this.lblGroesse.TabIndex = ((int)(resources.GetObject("lblGroesse.TabIndex")));
			this.lblGroesse.Text = resources.GetString("lblGroesse.Text");
			this.lblGroesse.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblGroesse.TextAlign")));
			this.toolTip1.SetToolTip(this.lblGroesse, resources.GetString("lblGroesse.ToolTip"));
			this.lblGroesse.Visible = ((bool)(resources.GetObject("lblGroesse.Visible")));
			// 
			// rdoOrdner
			// 
			this.rdoOrdner.AccessibleDescription = resources.GetString("rdoOrdner.AccessibleDescription");
			this.rdoOrdner.AccessibleName = resources.GetString("rdoOrdner.AccessibleName");
			this.rdoOrdner.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoOrdner.Anchor")));
			this.rdoOrdner.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoOrdner.Appearance")));
			this.rdoOrdner.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoOrdner.BackgroundImage")));
			this.rdoOrdner.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoOrdner.CheckAlign")));
			this.rdoOrdner.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoOrdner.Dock")));
			this.rdoOrdner.Enabled = ((bool)(resources.GetObject("rdoOrdner.Enabled")));
			this.rdoOrdner.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoOrdner.FlatStyle")));
			this.rdoOrdner.Font = ((System.Drawing.Font)(resources.GetObject("rdoOrdner.Font")));
			this.rdoOrdner.Image = ((System.Drawing.Image)(resources.GetObject("rdoOrdner.Image")));
			this.rdoOrdner.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoOrdner.ImageAlign")));
			this.rdoOrdner.ImageIndex = ((int)(resources.GetObject("rdoOrdner.ImageIndex")));
			this.rdoOrdner.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoOrdner.ImeMode")));
			this.rdoOrdner.Location = ((System.Drawing.Point)(resources.GetObject("rdoOrdner.Location")));
			this.rdoOrdner.Name = "rdoOrdner";
			this.rdoOrdner.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoOrdner.RightToLeft")));
			this.rdoOrdner.Size = ((System.Drawing.Size)(resources.GetObject("rdoOrdner.Size")));
			this.rdoOrdner.TabIndex = ((int)(resources.GetObject("rdoOrdner.TabIndex")));
			this.rdoOrdner.Text = resources.GetString("rdoOrdner.Text");
			this.rdoOrdner.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoOrdner.TextAlign")));
			this.toolTip1.SetToolTip(this.rdoOrdner, resources.GetString("rdoOrdner.ToolTip"));
			this.rdoOrdner.Visible = ((bool)(resources.GetObject("rdoOrdner.Visible")));
			this.rdoOrdner.CheckedChanged += new System.EventHandler(this.rdoOrdner_CheckedChanged);
			// 
			// rdoPosteingang
			// 
			this.rdoPosteingang.AccessibleDescription = resources.GetString("rdoPosteingang.AccessibleDescription");
			this.rdoPosteingang.AccessibleName = resources.GetString("rdoPosteingang.AccessibleName");
			this.rdoPosteingang.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoPosteingang.Anchor")));
			this.rdoPosteingang.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoPosteingang.Appearance")));
			this.rdoPosteingang.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoPosteingang.BackgroundImage")));
			this.rdoPosteingang.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoPosteingang.CheckAlign")));
			this.rdoPosteingang.Checked = true;
			this.rdoPosteingang.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoPosteingang.Dock")));
			this.rdoPosteingang.Enabled = ((bool)(resources.GetObject("rdoPosteingang.Enabled")));
			this.rdoPosteingang.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoPosteingang.FlatStyle")));
			this.rdoPosteingang.Font = ((System.Drawing.Font)(resources.GetObject("rdoPosteingang.Font")));
			this.rdoPosteingang.Image = ((System.Drawing.Image)(resources.GetObject("rdoPosteingang.Image")));
			this.rdoPosteingang.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoPosteingang.ImageAlign")));
			this.rdoPosteingang.ImageIndex = ((int)(resources.GetObject("rdoPosteingang.ImageIndex")));
			this.rdoPosteingang.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoPosteingang.ImeMode")));
			this.rdoPosteingang.Location = ((System.Drawing.Point)(resources.GetObject("rdoPosteingang.Location")));
			this.rdoPosteingang.Name = "rdoPosteingang";
			this.rdoPosteingang.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoPosteingang.RightToLeft")));
			this.rdoPosteingang.Size = ((System.Drawing.Size)(resources.GetObject("rdoPosteingang.Size")));
			this.rdoPosteingang.TabIndex = ((int)(resources.GetObject("rdoPosteingang.TabIndex")));
			this.rdoPosteingang.TabStop = true;
			this.rdoPosteingang.Text = resources.GetString("rdoPosteingang.Text");
			this.rdoPosteingang.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoPosteingang.TextAlign")));
			this.toolTip1.SetToolTip(this.rdoPosteingang, resources.GetString("rdoPosteingang.ToolTip"));
			this.rdoPosteingang.Visible = ((bool)(resources.GetObject("rdoPosteingang.Visible")));
			this.rdoPosteingang.CheckedChanged += new System.EventHandler(this.rdoPosteingang_CheckedChanged);
			// 
			// txtNotiz
			// 
			this.txtNotiz.AccessibleDescription = resources.GetString("txtNotiz.AccessibleDescription");
			this.txtNotiz.AccessibleName = resources.GetString("txtNotiz.AccessibleName");
			this.txtNotiz.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtNotiz.Anchor")));
			this.txtNotiz.AutoSize = ((bool)(resources.GetObject("txtNotiz.AutoSize")));
			this.txtNotiz.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtNotiz.BackgroundImage")));
			this.txtNotiz.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtNotiz.Dock")));
			this.txtNotiz.Enabled = ((bool)(resources.GetObject("txtNotiz.Enabled")));
			this.txtNotiz.Font = ((System.Drawing.Font)(resources.GetObject("txtNotiz.Font")));
			this.txtNotiz.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtNotiz.ImeMode")));
			this.txtNotiz.Location = ((System.Drawing.Point)(resources.GetObject("txtNotiz.Location")));
			this.txtNotiz.MaxLength = ((int)(resources.GetObject("txtNotiz.MaxLength")));
			this.txtNotiz.Multiline = ((bool)(resources.GetObject("txtNotiz.Multiline")));
			this.txtNotiz.Name = "txtNotiz";
			this.txtNotiz.PasswordChar = ((char)(resources.GetObject("txtNotiz.PasswordChar")));
			this.txtNotiz.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtNotiz.RightToLeft")));
			this.txtNotiz.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtNotiz.ScrollBars")));
			this.txtNotiz.Size = ((System.Drawing.Size)(resources.GetObject("txtNotiz.Size")));
			this.txtNotiz.TabIndex = ((int)(resources.GetObject("txtNotiz.TabIndex")));
			this.txtNotiz.Text = resources.GetString("txtNotiz.Text");
			this.txtNotiz.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtNotiz.TextAlign")));
			this.toolTip1.SetToolTip(this.txtNotiz, resources.GetString("txtNotiz.ToolTip"));
			this.txtNotiz.Visible = ((bool)(resources.GetObject("txtNotiz.Visible")));
			this.txtNotiz.WordWrap = ((bool)(resources.GetObject("txtNotiz.WordWrap")));
			this.txtNotiz.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Verschlagwortung_KeyDown);
			this.txtNotiz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Verschlagwortung1_PlusKeyMethod);
			this.txtNotiz.TextChanged += new System.EventHandler(this.txtNotiz_TextChanged);
			this.txtNotiz.Leave += new System.EventHandler(this.txtNotiz_Leave);
			this.txtNotiz.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Verschlagwortung_KeyUp);
			this.txtNotiz.Enter += new System.EventHandler(this.txtNotiz_Enter);
			// 
			// lblNotiz
			// 
			this.lblNotiz.AccessibleDescription = resources.GetString("lblNotiz.AccessibleDescription");
			this.lblNotiz.AccessibleName = resources.GetString("lblNotiz.AccessibleName");
			this.lblNotiz.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNotiz.Anchor")));
			this.lblNotiz.AutoSize = ((bool)(resources.GetObject("lblNotiz.AutoSize")));
			this.lblNotiz.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNotiz.Dock")));
			this.lblNotiz.Enabled = ((bool)(resources.GetObject("lblNotiz.Enabled")));
			this.lblNotiz.Font = ((System.Drawing.Font)(resources.GetObject("lblNotiz.Font")));
			this.lblNotiz.Image = ((System.Drawing.Image)(resources.GetObject("lblNotiz.Image")));
			this.lblNotiz.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNotiz.ImageAlign")));
			this.lblNotiz.ImageIndex = ((int)(resources.GetObject("lblNotiz.ImageIndex")));
			this.lblNotiz.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNotiz.ImeMode")));
			this.lblNotiz.Location = ((System.Drawing.Point)(resources.GetObject("lblNotiz.Location")));
			this.lblNotiz.Name = "lblNotiz";
			this.lblNotiz.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNotiz.RightToLeft")));
			this.lblNotiz.Size = ((System.Drawing.Size)(resources.GetObject("lblNotiz.Size")));
			this.lblNotiz.TabIndex = ((int)(resources.GetObject("lblNotiz.TabIndex")));
			this.lblNotiz.Text = resources.GetString("lblNotiz.Text");
			this.lblNotiz.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNotiz.TextAlign")));
			this.toolTip1.SetToolTip(this.lblNotiz, resources.GetString("lblNotiz.ToolTip"));
			this.lblNotiz.Visible = ((bool)(resources.GetObject("lblNotiz.Visible")));
			// 
			// txtBezeichnung
			// 
			this.txtBezeichnung.AccessibleDescription = resources.GetString("txtBezeichnung.AccessibleDescription");
			this.txtBezeichnung.AccessibleName = resources.GetString("txtBezeichnung.AccessibleName");
			this.txtBezeichnung.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtBezeichnung.Anchor")));
			this.txtBezeichnung.AutoSize = ((bool)(resources.GetObject("txtBezeichnung.AutoSize")));
			this.txtBezeichnung.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtBezeichnung.BackgroundImage")));
			this.txtBezeichnung.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtBezeichnung.Dock")));
			this.txtBezeichnung.Enabled = ((bool)(resources.GetObject("txtBezeichnung.Enabled")));
			this.txtBezeichnung.Font = ((System.Drawing.Font)(resources.GetObject("txtBezeichnung.Font")));
			this.txtBezeichnung.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtBezeichnung.ImeMode")));
			this.txtBezeichnung.Location = ((System.Drawing.Point)(resources.GetObject("txtBezeichnung.Location")));
			this.txtBezeichnung.MaxLength = ((int)(resources.GetObject("txtBezeichnung.MaxLength")));
			this.txtBezeichnung.Multiline = ((bool)(resources.GetObject("txtBezeichnung.Multiline")));
			this.txtBezeichnung.Name = "txtBezeichnung";
			this.txtBezeichnung.PasswordChar = ((char)(resources.GetObject("txtBezeichnung.PasswordChar")));
			this.txtBezeichnung.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtBezeichnung.RightToLeft")));
			this.txtBezeichnung.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtBezeichnung.ScrollBars")));
			this.txtBezeichnung.Size = ((System.Drawing.Size)(resources.GetObject("txtBezeichnung.Size")));
			this.txtBezeichnung.TabIndex = ((int)(resources.GetObject("txtBezeichnung.TabIndex")));
			this.txtBezeichnung.Text = resources.GetString("txtBezeichnung.Text");
			this.txtBezeichnung.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtBezeichnung.TextAlign")));
			this.toolTip1.SetToolTip(this.txtBezeichnung, resources.GetString("txtBezeichnung.ToolTip"));
			this.txtBezeichnung.Visible = ((bool)(resources.GetObject("txtBezeichnung.Visible")));
			this.txtBezeichnung.WordWrap = ((bool)(resources.GetObject("txtBezeichnung.WordWrap")));
			this.txtBezeichnung.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Verschlagwortung_KeyDown);
			this.txtBezeichnung.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Verschlagwortung1_PlusKeyMethod);
			this.txtBezeichnung.TextChanged += new System.EventHandler(this.txtBezeichnung_TextChanged);
			this.txtBezeichnung.Leave += new System.EventHandler(this.txtBezeichnung_Leave);
			this.txtBezeichnung.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Verschlagwortung_KeyUp);
			this.txtBezeichnung.Enter += new System.EventHandler(this.txtBezeichnung_Enter);
			// 
			// lblBezeichnung
			// 
			this.lblBezeichnung.AccessibleDescription = resources.GetString("lblBezeichnung.AccessibleDescription");
			this.lblBezeichnung.AccessibleName = resources.GetString("lblBezeichnung.AccessibleName");
			this.lblBezeichnung.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblBezeichnung.Anchor")));
			this.lblBezeichnung.AutoSize = ((bool)(resources.GetObject("lblBezeichnung.AutoSize")));
			this.lblBezeichnung.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblBezeichnung.Dock")));
			this.lblBezeichnung.Enabled = ((bool)(resources.GetObject("lblBezeichnung.Enabled")));
			this.lblBezeichnung.Font = ((System.Drawing.Font)(resources.GetObject("lblBezeichnung.Font")));
			this.lblBezeichnung.Image = ((System.Drawing.Image)(resources.GetObject("lblBezeichnung.Image")));
			this.lblBezeichnung.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBezeichnung.ImageAlign")));
			this.lblBezeichnung.ImageIndex = ((int)(resources.GetObject("lblBezeichnung.ImageIndex")));
			this.lblBezeichnung.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblBezeichnung.ImeMode")));
			this.lblBezeichnung.Location = ((System.Drawing.Point)(resources.GetObject("lblBezeichnung.Location")));
			this.lblBezeichnung.Name = "lblBezeichnung";
			this.lblBezeichnung.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblBezeichnung.RightToLeft")));
			this.lblBezeichnung.Size = ((System.Drawing.Size)(resources.GetObject("lblBezeichnung.Size")));
			this.lblBezeichnung.TabIndex = ((int)(resources.GetObject("lblBezeichnung.TabIndex")));
			this.lblBezeichnung.Text = resources.GetString("lblBezeichnung.Text");
			this.lblBezeichnung.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBezeichnung.TextAlign")));
			this.toolTip1.SetToolTip(this.lblBezeichnung, resources.GetString("lblBezeichnung.ToolTip"));
			this.lblBezeichnung.Visible = ((bool)(resources.GetObject("lblBezeichnung.Visible")));
			// 
			// cboWaehrung
			// 
			this.cboWaehrung.AccessibleDescription = resources.GetString("cboWaehrung.AccessibleDescription");
			this.cboWaehrung.AccessibleName = resources.GetString("cboWaehrung.AccessibleName");
			this.cboWaehrung.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboWaehrung.Anchor")));
			this.cboWaehrung.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboWaehrung.BackgroundImage")));
			this.cboWaehrung.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboWaehrung.Dock")));
			this.cboWaehrung.Enabled = ((bool)(resources.GetObject("cboWaehrung.Enabled")));
			this.cboWaehrung.Font = ((System.Drawing.Font)(resources.GetObject("cboWaehrung.Font")));
			this.cboWaehrung.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboWaehrung.ImeMode")));
			this.cboWaehrung.IntegralHeight = ((bool)(resources.GetObject("cboWaehrung.IntegralHeight")));
			this.cboWaehrung.ItemHeight = ((int)(resources.GetObject("cboWaehrung.ItemHeight")));
			this.cboWaehrung.Items.AddRange(new object[] {
															 resources.GetString("cboWaehrung.Items"),
															 resources.GetString("cboWaehrung.Items1"),
															 resources.GetString("cboWaehrung.Items2"),
															 resources.GetString("cboWaehrung.Items3"),
															 resources.GetString("cboWaehrung.Items4"),
															 resources.GetString("cboWaehrung.Items5"),
															 resources.GetString("cboWaehrung.Items6"),
															 resources.GetString("cboWaehrung.Items7"),
															 resources.GetString("cboWaehrung.Items8"),
															 resources.GetString("cboWaehrung.Items9"),
															 resources.GetString("cboWaehrung.Items10"),
															 resources.GetString("cboWaehrung.Items11"),
															 resources.GetString("cboWaehrung.Items12"),
															 resources.GetString("cboWaehrung.Items13"),
															 resources.GetString("cboWaehrung.Items14")});
			this.cboWaehrung.Location = ((System.Drawing.Point)(resources.GetObject("cboWaehrung.Location")));
			this.cboWaehrung.MaxDropDownItems = ((int)(resources.GetObject("cboWaehrung.MaxDropDownItems")));
			this.cboWaehrung.MaxLength = ((int)(resources.GetObject("cboWaehrung.MaxLength")));
			this.cboWaehrung.Name = "cboWaehrung";
			this.cboWaehrung.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboWaehrung.RightToLeft")));
			this.cboWaehrung.Size = ((System.Drawing.Size)(resources.GetObject("cboWaehrung.Size")));
			this.cboWaehrung.TabIndex = ((int)(resources.GetObject("cboWaehrung.TabIndex")));
			this.cboWaehrung.Text = resources.GetString("cboWaehrung.Text");
			this.toolTip1.SetToolTip(this.cboWaehrung, resources.GetString("cboWaehrung.ToolTip"));
			this.cboWaehrung.Visible = ((bool)(resources.GetObject("cboWaehrung.Visible")));
			this.cboWaehrung.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Verschlagwortung_KeyDown);
			this.cboWaehrung.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Verschlagwortung1_PlusKeyMethod);
			this.cboWaehrung.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Verschlagwortung_KeyUp);
			this.cboWaehrung.TextChanged += new System.EventHandler(this.cboWaehrung_TextChanged);
			this.cboWaehrung.SelectedIndexChanged += new System.EventHandler(this.cboWaehrung_SelectedIndexChanged);
			this.cboWaehrung.Leave += new System.EventHandler(this.cboWaehrung_Leave);
			// 
			// lblBetrag
			// 
			this.lblBetrag.AccessibleDescription = resources.GetString("lblBetrag.AccessibleDescription");
			this.lblBetrag.AccessibleName = resources.GetString("lblBetrag.AccessibleName");
			this.lblBetrag.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblBetrag.Anchor")));
			this.lblBetrag.AutoSize = ((bool)(resources.GetObject("lblBetrag.AutoSize")));
			this.lblBetrag.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblBetrag.Dock")));
			this.lblBetrag.Enabled = ((bool)(resources.GetObject("lblBetrag.Enabled")));
			this.lblBetrag.Font = ((System.Drawing.Font)(resources.GetObject("lblBetrag.Font")));
			this.lblBetrag.Image = ((System.Drawing.Image)(resources.GetObject("lblBetrag.Image")));
			this.lblBetrag.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBetrag.ImageAlign")));
			this.lblBetrag.ImageIndex = ((int)(resources.GetObject("lblBetrag.ImageIndex")));
			this.lblBetrag.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblBetrag.ImeMode")));
			this.lblBetrag.Location = ((System.Drawing.Point)(resources.GetObject("lblBetrag.Location")));
			this.lblBetrag.Name = "lblBetrag";
			this.lblBetrag.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblBetrag.RightToLeft")));
			this.lblBetrag.Size = ((System.Drawing.Size)(resources.GetObject("lblBetrag.Size")));
			this.lblBetrag.TabIndex = ((int)(resources.GetObject("lblBetrag.TabIndex")));
			this.lblBetrag.Text = resources.GetString("lblBetrag.Text");
			this.lblBetrag.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBetrag.TextAlign")));
			this.toolTip1.SetToolTip(this.lblBetrag, resources.GetString("lblBetrag.ToolTip"));
			this.lblBetrag.Visible = ((bool)(resources.GetObject("lblBetrag.Visible")));
			// 
			// dateTimePickerBelegdatum
			// 
			this.dateTimePickerBelegdatum.AccessibleDescription = resources.GetString("dateTimePickerBelegdatum.AccessibleDescription");
			this.dateTimePickerBelegdatum.AccessibleName = resources.GetString("dateTimePickerBelegdatum.AccessibleName");
			this.dateTimePickerBelegdatum.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dateTimePickerBelegdatum.Anchor")));
			this.dateTimePickerBelegdatum.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dateTimePickerBelegdatum.BackgroundImage")));
			this.dateTimePickerBelegdatum.CalendarFont = ((System.Drawing.Font)(resources.GetObject("dateTimePickerBelegdatum.CalendarFont")));
			this.dateTimePickerBelegdatum.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dateTimePickerBelegdatum.Dock")));
			this.dateTimePickerBelegdatum.DropDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("dateTimePickerBelegdatum.DropDownAlign")));
			this.dateTimePickerBelegdatum.Enabled = ((bool)(resources.GetObject("dateTimePickerBelegdatum.Enabled")));
			this.dateTimePickerBelegdatum.Font = ((System.Drawing.Font)(resources.GetObject("dateTimePickerBelegdatum.Font")));
			this.dateTimePickerBelegdatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerBelegdatum.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dateTimePickerBelegdatum.ImeMode")));
			this.dateTimePickerBelegdatum.Location = ((System.Drawing.Point)(resources.GetObject("dateTimePickerBelegdatum.Location")));
			this.dateTimePickerBelegdatum.Name = "dateTimePickerBelegdatum";
			this.dateTimePickerBelegdatum.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dateTimePickerBelegdatum.RightToLeft")));
			this.dateTimePickerBelegdatum.Size = ((System.Drawing.Size)(resources.GetObject("dateTimePickerBelegdatum.Size")));
			this.dateTimePickerBelegdatum.TabIndex = ((int)(resources.GetObject("dateTimePickerBelegdatum.TabIndex")));
			this.toolTip1.SetToolTip(this.dateTimePickerBelegdatum, resources.GetString("dateTimePickerBelegdatum.ToolTip"));
			this.dateTimePickerBelegdatum.Value = new System.DateTime(2008, 10, 30, 0, 0, 0, 0);
			this.dateTimePickerBelegdatum.Visible = ((bool)(resources.GetObject("dateTimePickerBelegdatum.Visible")));
			this.dateTimePickerBelegdatum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Verschlagwortung1_PlusKeyMethod);
			this.dateTimePickerBelegdatum.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Verschlagwortung_KeyUp);
			this.dateTimePickerBelegdatum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Verschlagwortung_KeyDown);
			this.dateTimePickerBelegdatum.Leave += new System.EventHandler(this.dateTimePickerBelegdatum_Leave);
			this.dateTimePickerBelegdatum.ValueChanged += new System.EventHandler(this.dateTimePickerBelegdatum_ValueChanged);
			// 
			// cmdUebernehmen
			// 
			this.cmdUebernehmen.AccessibleDescription = resources.GetString("cmdUebernehmen.AccessibleDescription");
			this.cmdUebernehmen.AccessibleName = resources.GetString("cmdUebernehmen.AccessibleName");
			this.cmdUebernehmen.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmdUebernehmen.Anchor")));
			this.cmdUebernehmen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdUebernehmen.BackgroundImage")));
			this.cmdUebernehmen.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmdUebernehmen.Dock")));
			this.cmdUebernehmen.Enabled = ((bool)(resources.GetObject("cmdUebernehmen.Enabled")));
			this.cmdUebernehmen.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cmdUebernehmen.FlatStyle")));
			this.cmdUebernehmen.Font = ((System.Drawing.Font)(resources.GetObject("cmdUebernehmen.Font")));
			this.cmdUebernehmen.Image = ((System.Drawing.Image)(resources.GetObject("cmdUebernehmen.Image")));
			this.cmdUebernehmen.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdUebernehmen.ImageAlign")));
			this.cmdUebernehmen.ImageIndex = ((int)(resources.GetObject("cmdUebernehmen.ImageIndex")));
			this.cmdUebernehmen.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmdUebernehmen.ImeMode")));
			this.cmdUebernehmen.Location = ((System.Drawing.Point)(resources.GetObject("cmdUebernehmen.Location")));
			this.cmdUebernehmen.Name = "cmdUebernehmen";
			this.cmdUebernehmen.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmdUebernehmen.RightToLeft")));
			this.cmdUebernehmen.Size = ((System.Drawing.Size)(resources.GetObject("cmdUebernehmen.Size")));
			this.cmdUebernehmen.TabIndex = ((int)(resources.GetObject("cmdUebernehmen.TabIndex")));
			this.cmdUebernehmen.Text = resources.GetString("cmdUebernehmen.Text");
			this.cmdUebernehmen.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cmdUebernehmen.TextAlign")));
			this.toolTip1.SetToolTip(this.cmdUebernehmen, resources.GetString("cmdUebernehmen.ToolTip"));
			this.cmdUebernehmen.Visible = ((bool)(resources.GetObject("cmdUebernehmen.Visible")));
			this.cmdUebernehmen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Verschlagwortung1_PlusKeyMethod);
			this.cmdUebernehmen.Click += new System.EventHandler(this.cmdUebernehmen_Click);
			this.cmdUebernehmen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Verschlagwortung_KeyDown);
			// 
			// txtBelegnummer
			// 
			this.txtBelegnummer.AccessibleDescription = resources.GetString("txtBelegnummer.AccessibleDescription");
			this.txtBelegnummer.AccessibleName = resources.GetString("txtBelegnummer.AccessibleName");
			this.txtBelegnummer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtBelegnummer.Anchor")));
			this.txtBelegnummer.AutoSize = ((bool)(resources.GetObject("txtBelegnummer.AutoSize")));
			this.txtBelegnummer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtBelegnummer.BackgroundImage")));
			this.txtBelegnummer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtBelegnummer.Dock")));
			this.txtBelegnummer.Enabled = ((bool)(resources.GetObject("txtBelegnummer.Enabled")));
			this.txtBelegnummer.Font = ((System.Drawing.Font)(resources.GetObject("txtBelegnummer.Font")));
			this.txtBelegnummer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtBelegnummer.ImeMode")));
			this.txtBelegnummer.Location = ((System.Drawing.Point)(resources.GetObject("txtBelegnummer.Location")));
			this.txtBelegnummer.MaxLength = ((int)(resources.GetObject("txtBelegnummer.MaxLength")));
			this.txtBelegnummer.Multiline = ((bool)(resources.GetObject("txtBelegnummer.Multiline")));
			this.txtBelegnummer.Name = "txtBelegnummer";
			this.txtBelegnummer.PasswordChar = ((char)(resources.GetObject("txtBelegnummer.PasswordChar")));
			this.txtBelegnummer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtBelegnummer.RightToLeft")));
			this.txtBelegnummer.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtBelegnummer.ScrollBars")));
			this.txtBelegnummer.Size = ((System.Drawing.Size)(resources.GetObject("txtBelegnummer.Size")));
			this.txtBelegnummer.TabIndex = ((int)(resources.GetObject("txtBelegnummer.TabIndex")));
			this.txtBelegnummer.Text = resources.GetString("txtBelegnummer.Text");
			this.txtBelegnummer.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtBelegnummer.TextAlign")));
			this.toolTip1.SetToolTip(this.txtBelegnummer, resources.GetString("txtBelegnummer.ToolTip"));
			this.txtBelegnummer.Visible = ((bool)(resources.GetObject("txtBelegnummer.Visible")));
			this.txtBelegnummer.WordWrap = ((bool)(resources.GetObject("txtBelegnummer.WordWrap")));
			this.txtBelegnummer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Verschlagwortung_KeyDown);
			this.txtBelegnummer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Verschlagwortung1_PlusKeyMethod);
			this.txtBelegnummer.TextChanged += new System.EventHandler(this.txtBelegnummer_TextChanged);
			this.txtBelegnummer.Leave += new System.EventHandler(this.txtBelegnummer_Leave);
			this.txtBelegnummer.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Verschlagwortung_KeyUp);
			// 
			// txtBetrag
			// 
			this.txtBetrag.AccessibleDescription = resources.GetString("txtBetrag.AccessibleDescription");
			this.txtBetrag.AccessibleName = resources.GetString("txtBetrag.AccessibleName");
			this.txtBetrag.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtBetrag.Anchor")));
			this.txtBetrag.AutoSize = ((bool)(resources.GetObject("txtBetrag.AutoSize")));
			this.txtBetrag.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtBetrag.BackgroundImage")));
			this.txtBetrag.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtBetrag.Dock")));
			this.txtBetrag.Enabled = ((bool)(resources.GetObject("txtBetrag.Enabled")));
			this.txtBetrag.Font = ((System.Drawing.Font)(resources.GetObject("txtBetrag.Font")));
			this.txtBetrag.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtBetrag.ImeMode")));
			this.txtBetrag.Location = ((System.Drawing.Point)(resources.GetObject("txtBetrag.Location")));
			this.txtBetrag.MaxLength = ((int)(resources.GetObject("txtBetrag.MaxLength")));
			this.txtBetrag.Multiline = ((bool)(resources.GetObject("txtBetrag.Multiline")));
			this.txtBetrag.Name = "txtBetrag";
			this.txtBetrag.PasswordChar = ((char)(resources.GetObject("txtBetrag.PasswordChar")));
			this.txtBetrag.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtBetrag.RightToLeft")));
			this.txtBetrag.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtBetrag.ScrollBars")));
			this.txtBetrag.Size = ((System.Drawing.Size)(resources.GetObject("txtBetrag.Size")));
			this.txtBetrag.TabIndex = ((int)(resources.GetObject("txtBetrag.TabIndex")));
			this.txtBetrag.Text = resources.GetString("txtBetrag.Text");
			this.txtBetrag.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtBetrag.TextAlign")));
			this.toolTip1.SetToolTip(this.txtBetrag, resources.GetString("txtBetrag.ToolTip"));
			this.txtBetrag.Visible = ((bool)(resources.GetObject("txtBetrag.Visible")));
			this.txtBetrag.WordWrap = ((bool)(resources.GetObject("txtBetrag.WordWrap")));
			this.txtBetrag.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Verschlagwortung_KeyDown);
			this.txtBetrag.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Verschlagwortung1_PlusKeyMethod);
			this.txtBetrag.TextChanged += new System.EventHandler(this.txtBetrag_TextChanged);
			this.txtBetrag.Leave += new System.EventHandler(this.txtBetrag_Leave);
			this.txtBetrag.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Verschlagwortung_KeyUp);
			// 
			// lblBelegdatum
			// 
			this.lblBelegdatum.AccessibleDescription = resources.GetString("lblBelegdatum.AccessibleDescription");
			this.lblBelegdatum.AccessibleName = resources.GetString("lblBelegdatum.AccessibleName");
			this.lblBelegdatum.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblBelegdatum.Anchor")));
			this.lblBelegdatum.AutoSize = ((bool)(resources.GetObject("lblBelegdatum.AutoSize")));
			this.lblBelegdatum.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblBelegdatum.Dock")));
			this.lblBelegdatum.Enabled = ((bool)(resources.GetObject("lblBelegdatum.Enabled")));
			this.lblBelegdatum.Font = ((System.Drawing.Font)(resources.GetObject("lblBelegdatum.Font")));
			this.lblBelegdatum.Image = ((System.Drawing.Image)(resources.GetObject("lblBelegdatum.Image")));
			this.lblBelegdatum.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBelegdatum.ImageAlign")));
			this.lblBelegdatum.ImageIndex = ((int)(resources.GetObject("lblBelegdatum.ImageIndex")));
			this.lblBelegdatum.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblBelegdatum.ImeMode")));
			this.lblBelegdatum.Location = ((System.Drawing.Point)(resources.GetObject("lblBelegdatum.Location")));
			this.lblBelegdatum.Name = "lblBelegdatum";
			this.lblBelegdatum.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblBelegdatum.RightToLeft")));
			this.lblBelegdatum.Size = ((System.Drawing.Size)(resources.GetObject("lblBelegdatum.Size")));
			this.lblBelegdatum.TabIndex = ((int)(resources.GetObject("lblBelegdatum.TabIndex")));
			this.lblBelegdatum.Text = resources.GetString("lblBelegdatum.Text");
			this.lblBelegdatum.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBelegdatum.TextAlign")));
			this.toolTip1.SetToolTip(this.lblBelegdatum, resources.GetString("lblBelegdatum.ToolTip"));
			this.lblBelegdatum.Visible = ((bool)(resources.GetObject("lblBelegdatum.Visible")));
			// 
			// lblBelegnummer
			// 
			this.lblBelegnummer.AccessibleDescription = resources.GetString("lblBelegnummer.AccessibleDescription");
			this.lblBelegnummer.AccessibleName = resources.GetString("lblBelegnummer.AccessibleName");
			this.lblBelegnummer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblBelegnummer.Anchor")));
			this.lblBelegnummer.AutoSize = ((bool)(resources.GetObject("lblBelegnummer.AutoSize")));
			this.lblBelegnummer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblBelegnummer.Dock")));
			this.lblBelegnummer.Enabled = ((bool)(resources.GetObject("lblBelegnummer.Enabled")));
			this.lblBelegnummer.Font = ((System.Drawing.Font)(resources.GetObject("lblBelegnummer.Font")));
			this.lblBelegnummer.Image = ((System.Drawing.Image)(resources.GetObject("lblBelegnummer.Image")));
			this.lblBelegnummer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBelegnummer.ImageAlign")));
			this.lblBelegnummer.ImageIndex = ((int)(resources.GetObject("lblBelegnummer.ImageIndex")));
			this.lblBelegnummer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblBelegnummer.ImeMode")));
			this.lblBelegnummer.Location = ((System.Drawing.Point)(resources.GetObject("lblBelegnummer.Location")));
			this.lblBelegnummer.Name = "lblBelegnummer";
			this.lblBelegnummer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblBelegnummer.RightToLeft")));
			this.lblBelegnummer.Size = ((System.Drawing.Size)(resources.GetObject("lblBelegnummer.Size")));
			this.lblBelegnummer.TabIndex = ((int)(resources.GetObject("lblBelegnummer.TabIndex")));
			this.lblBelegnummer.Text = resources.GetString("lblBelegnummer.Text");
			this.lblBelegnummer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBelegnummer.TextAlign")));
			this.toolTip1.SetToolTip(this.lblBelegnummer, resources.GetString("lblBelegnummer.ToolTip"));
			this.lblBelegnummer.Visible = ((bool)(resources.GetObject("lblBelegnummer.Visible")));
			// 
			// txtBelegtypen
			// 
			this.txtBelegtypen.AccessibleDescription = resources.GetString("txtBelegtypen.AccessibleDescription");
			this.txtBelegtypen.AccessibleName = resources.GetString("txtBelegtypen.AccessibleName");
			this.txtBelegtypen.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtBelegtypen.Anchor")));
			this.txtBelegtypen.AutoSize = ((bool)(resources.GetObject("txtBelegtypen.AutoSize")));
			this.txtBelegtypen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtBelegtypen.BackgroundImage")));
			this.txtBelegtypen.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtBelegtypen.Dock")));
			this.txtBelegtypen.Enabled = ((bool)(resources.GetObject("txtBelegtypen.Enabled")));
			this.txtBelegtypen.Font = ((System.Drawing.Font)(resources.GetObject("txtBelegtypen.Font")));
			this.txtBelegtypen.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtBelegtypen.ImeMode")));
			this.txtBelegtypen.Location = ((System.Drawing.Point)(resources.GetObject("txtBelegtypen.Location")));
			this.txtBelegtypen.MaxLength = ((int)(resources.GetObject("txtBelegtypen.MaxLength")));
			this.txtBelegtypen.Multiline = ((bool)(resources.GetObject("txtBelegtypen.Multiline")));
			this.txtBelegtypen.Name = "txtBelegtypen";
			this.txtBelegtypen.PasswordChar = ((char)(resources.GetObject("txtBelegtypen.PasswordChar")));
			this.txtBelegtypen.ReadOnly = true;
			this.txtBelegtypen.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtBelegtypen.RightToLeft")));
			this.txtBelegtypen.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtBelegtypen.ScrollBars")));
			this.txtBelegtypen.Size = ((System.Drawing.Size)(resources.GetObject("txtBelegtypen.Size")));
			this.txtBelegtypen.TabIndex = ((int)(resources.GetObject("txtBelegtypen.TabIndex")));
			this.txtBelegtypen.Text = resources.GetString("txtBelegtypen.Text");
			this.txtBelegtypen.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtBelegtypen.TextAlign")));
			this.toolTip1.SetToolTip(this.txtBelegtypen, resources.GetString("txtBelegtypen.ToolTip"));
			this.txtBelegtypen.Visible = ((bool)(resources.GetObject("txtBelegtypen.Visible")));
			this.txtBelegtypen.WordWrap = ((bool)(resources.GetObject("txtBelegtypen.WordWrap")));
			this.txtBelegtypen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Verschlagwortung_KeyDown);
			this.txtBelegtypen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Verschlagwortung1_PlusKeyMethod);
			this.txtBelegtypen.Leave += new System.EventHandler(this.txtBelegtypen_Leave);
			this.txtBelegtypen.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Verschlagwortung_KeyUp);
			// 
			// lblBelegtypen
			// 
			this.lblBelegtypen.AccessibleDescription = resources.GetString("lblBelegtypen.AccessibleDescription");
			this.lblBelegtypen.AccessibleName = resources.GetString("lblBelegtypen.AccessibleName");
			this.lblBelegtypen.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblBelegtypen.Anchor")));
			this.lblBelegtypen.AutoSize = ((bool)(resources.GetObject("lblBelegtypen.AutoSize")));
			this.lblBelegtypen.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblBelegtypen.Dock")));
			this.lblBelegtypen.Enabled = ((bool)(resources.GetObject("lblBelegtypen.Enabled")));
			this.lblBelegtypen.Font = ((System.Drawing.Font)(resources.GetObject("lblBelegtypen.Font")));
			this.lblBelegtypen.Image = ((System.Drawing.Image)(resources.GetObject("lblBelegtypen.Image")));
			this.lblBelegtypen.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBelegtypen.ImageAlign")));
			this.lblBelegtypen.ImageIndex = ((int)(resources.GetObject("lblBelegtypen.ImageIndex")));
			this.lblBelegtypen.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblBelegtypen.ImeMode")));
			this.lblBelegtypen.Location = ((System.Drawing.Point)(resources.GetObject("lblBelegtypen.Location")));
			this.lblBelegtypen.Name = "lblBelegtypen";
			this.lblBelegtypen.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblBelegtypen.RightToLeft")));
			this.lblBelegtypen.Size = ((System.Drawing.Size)(resources.GetObject("lblBelegtypen.Size")));
			this.lblBelegtypen.TabIndex = ((int)(resources.GetObject("lblBelegtypen.TabIndex")));
			this.lblBelegtypen.Text = resources.GetString("lblBelegtypen.Text");
			this.lblBelegtypen.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBelegtypen.TextAlign")));
			this.toolTip1.SetToolTip(this.lblBelegtypen, resources.GetString("lblBelegtypen.ToolTip"));
			this.lblBelegtypen.Visible = ((bool)(resources.GetObject("lblBelegtypen.Visible")));
			// 
			// lblBerater
			// 
			this.lblBerater.AccessibleDescription = resources.GetString("lblBerater.AccessibleDescription");
			this.lblBerater.AccessibleName = resources.GetString("lblBerater.AccessibleName");
			this.lblBerater.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblBerater.Anchor")));
			this.lblBerater.AutoSize = ((bool)(resources.GetObject("lblBerater.AutoSize")));
			this.lblBerater.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblBerater.Dock")));
			this.lblBerater.Enabled = ((bool)(resources.GetObject("lblBerater.Enabled")));
			this.lblBerater.Font = ((System.Drawing.Font)(resources.GetObject("lblBerater.Font")));
			this.lblBerater.Image = ((System.Drawing.Image)(resources.GetObject("lblBerater.Image")));
			this.lblBerater.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBerater.ImageAlign")));
			this.lblBerater.ImageIndex = ((int)(resources.GetObject("lblBerater.ImageIndex")));
			this.lblBerater.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblBerater.ImeMode")));
			this.lblBerater.Location = ((System.Drawing.Point)(resources.GetObject("lblBerater.Location")));
			this.lblBerater.Name = "lblBerater";
			this.lblBerater.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblBerater.RightToLeft")));
			this.lblBerater.Size = ((System.Drawing.Size)(resources.GetObject("lblBerater.Size")));
			this.lblBerater.TabIndex = ((int)(resources.GetObject("lblBerater.TabIndex")));
			this.lblBerater.Text = resources.GetString("lblBerater.Text");
			this.lblBerater.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBerater.TextAlign")));
			this.toolTip1.SetToolTip(this.lblBerater, resources.GetString("lblBerater.ToolTip"));
			this.lblBerater.Visible = ((bool)(resources.GetObject("lblBerater.Visible")));
			// 
			// txtBerater
			// 
			this.txtBerater.AccessibleDescription = resources.GetString("txtBerater.AccessibleDescription");
			this.txtBerater.AccessibleName = resources.GetString("txtBerater.AccessibleName");
			this.txtBerater.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtBerater.Anchor")));
			this.txtBerater.AutoSize = ((bool)(resources.GetObject("txtBerater.AutoSize")));
			this.txtBerater.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtBerater.BackgroundImage")));
			this.txtBerater.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtBerater.Dock")));
			this.txtBerater.Enabled = ((bool)(resources.GetObject("txtBerater.Enabled")));
			this.txtBerater.Font = ((System.Drawing.Font)(resources.GetObject("txtBerater.Font")));
			this.txtBerater.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtBerater.ImeMode")));
			this.txtBerater.Location = ((System.Drawing.Point)(resources.GetObject("txtBerater.Location")));
			this.txtBerater.MaxLength = ((int)(resources.GetObject("txtBerater.MaxLength")));
			this.txtBerater.Multiline = ((bool)(resources.GetObject("txtBerater.Multiline")));
			this.txtBerater.Name = "txtBerater";
			this.txtBerater.PasswordChar = ((char)(resources.GetObject("txtBerater.PasswordChar")));
			this.txtBerater.ReadOnly = true;
			this.txtBerater.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtBerater.RightToLeft")));
			this.txtBerater.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtBerater.ScrollBars")));
			this.txtBerater.Size = ((System.Drawing.Size)(resources.GetObject("txtBerater.Size")));
			this.txtBerater.TabIndex = ((int)(resources.GetObject("txtBerater.TabIndex")));
			this.txtBerater.TabStop = false;
			this.txtBerater.Text = resources.GetString("txtBerater.Text");
			this.txtBerater.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtBerater.TextAlign")));
			this.toolTip1.SetToolTip(this.txtBerater, resources.GetString("txtBerater.ToolTip"));
			this.txtBerater.Visible = ((bool)(resources.GetObject("txtBerater.Visible")));
			this.txtBerater.WordWrap = ((bool)(resources.GetObject("txtBerater.WordWrap")));
			// 
			// lblMandant
			// 
			this.lblMandant.AccessibleDescription = resources.GetString("lblMandant.AccessibleDescription");
			this.lblMandant.AccessibleName = resources.GetString("lblMandant.AccessibleName");
			this.lblMandant.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMandant.Anchor")));
			this.lblMandant.AutoSize = ((bool)(resources.GetObject("lblMandant.AutoSize")));
			this.lblMandant.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblMandant.Dock")));
			this.lblMandant.Enabled = ((bool)(resources.GetObject("lblMandant.Enabled")));
			this.lblMandant.Font = ((System.Drawing.Font)(resources.GetObject("lblMandant.Font")));
			this.lblMandant.Image = ((System.Drawing.Image)(resources.GetObject("lblMandant.Image")));
			this.lblMandant.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMandant.ImageAlign")));
			this.lblMandant.ImageIndex = ((int)(resources.GetObject("lblMandant.ImageIndex")));
			this.lblMandant.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblMandant.ImeMode")));
			this.lblMandant.Location = ((System.Drawing.Point)(resources.GetObject("lblMandant.Location")));
			this.lblMandant.Name = "lblMandant";
			this.lblMandant.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblMandant.RightToLeft")));
			this.lblMandant.Size = ((System.Drawing.Size)(resources.GetObject("lblMandant.Size")));
			this.lblMandant.TabIndex = ((int)(resources.GetObject("lblMandant.TabIndex")));
			this.lblMandant.Text = resources.GetString("lblMandant.Text");
			this.lblMandant.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMandant.TextAlign")));
			this.toolTip1.SetToolTip(this.lblMandant, resources.GetString("lblMandant.ToolTip"));
			this.lblMandant.Visible = ((bool)(resources.GetObject("lblMandant.Visible")));
			// 
			// txtMandantName
			// 
			this.txtMandantName.AccessibleDescription = resources.GetString("txtMandantName.AccessibleDescription");
			this.txtMandantName.AccessibleName = resources.GetString("txtMandantName.AccessibleName");
			this.txtMandantName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtMandantName.Anchor")));
			this.txtMandantName.AutoSize = ((bool)(resources.GetObject("txtMandantName.AutoSize")));
			this.txtMandantName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtMandantName.BackgroundImage")));
			this.txtMandantName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtMandantName.Dock")));
			this.txtMandantName.Enabled = ((bool)(resources.GetObject("txtMandantName.Enabled")));
			this.txtMandantName.Font = ((System.Drawing.Font)(resources.GetObject("txtMandantName.Font")));
			this.txtMandantName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtMandantName.ImeMode")));
			this.txtMandantName.Location = ((System.Drawing.Point)(resources.GetObject("txtMandantName.Location")));
			this.txtMandantName.MaxLength = ((int)(resources.GetObject("txtMandantName.MaxLength")));
			this.txtMandantName.Multiline = ((bool)(resources.GetObject("txtMandantName.Multiline")));
			this.txtMandantName.Name = "txtMandantName";
			this.txtMandantName.PasswordChar = ((char)(resources.GetObject("txtMandantName.PasswordChar")));
			this.txtMandantName.ReadOnly = true;
			this.txtMandantName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtMandantName.RightToLeft")));
			this.txtMandantName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtMandantName.ScrollBars")));
			this.txtMandantName.Size = ((System.Drawing.Size)(resources.GetObject("txtMandantName.Size")));
			this.txtMandantName.TabIndex = ((int)(resources.GetObject("txtMandantName.TabIndex")));
			this.txtMandantName.TabStop = false;
			this.txtMandantName.Text = resources.GetString("txtMandantName.Text");
			this.txtMandantName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtMandantName.TextAlign")));
			this.toolTip1.SetToolTip(this.txtMandantName, resources.GetString("txtMandantName.ToolTip"));
			this.txtMandantName.Visible = ((bool)(resources.GetObject("txtMandantName.Visible")));
			this.txtMandantName.WordWrap = ((bool)(resources.GetObject("txtMandantName.WordWrap")));
			// 
			// Verschlagwortung
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.lblBerater);
			this.Controls.Add(this.txtBerater);
			this.Controls.Add(this.lblMandant);
			this.Controls.Add(this.txtMandantName);
			this.Controls.Add(this.grpDocumentOptions);
			this.Controls.Add(this.txtBelegtypen);
			this.Controls.Add(this.lblBelegtypen);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "Verschlagwortung";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Load += new System.EventHandler(this.Verschlagwortung_Load);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Verschlagwortung_KeyUp);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Verschlagwortung_KeyDown);
			this.grpDocumentOptions.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#region Konstruktor/Destruktor
		public Verschlagwortung()
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Verschlagwortung::Verschlagwortung");
				// Dieser Aufruf ist für den Windows Form-Designer erforderlich.
				InitializeComponent();
				m_blnFocusWechselErlaubt = true;
				_stateChanged = false;
                m_flagPlusKeyPressed = false;
			}
			catch (System.Exception ex)
			{
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
			finally
			{
                ScanLog.WriteLog("<-- Verschlagwortung::Verschlagwortung");
				ScanLog.DeleteIndent();
			}
		}
		#endregion
		#region Eigenschaften
		public bool StateChanged
		{
			get{ return _stateChanged; }
			set{ _stateChanged = value; }
		}

		/// <summary>
		/// Ermittelt die vor dem Anzeigen selektierten Indizes im ListView
		/// </summary>
		public ArrayList OldSelectedIndices
		{
			get
			{
				return m_arobjIndices;
			}
		}
		/// <summary>
		/// Verschlagwortung im Fenster
		/// </summary>
		public VerschlagwortungFach IndexingBase
		{
			get
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Verschlagwortung::VerschlagwortungFach (Property get)");
				ScanLog.WriteLog("<-- Verschlagwortung::VerschlagwortungFach (Property get)");
				ScanLog.DeleteIndent();
				return m_objVerschlagFach;
			}
			set
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Verschlagwortung::VerschlagwortungFach (Property set)");
				m_objVerschlagFach = value;
				//Liste leeren
				m_arobjVerschlag = new ArrayList();
				ScanLog.WriteLog("<-- Verschlagwortung::VerschlagwortungFach (Property set)");
				ScanLog.DeleteIndent();
			}
		}
		#endregion
		#region Ereignisroutinen
		private void btnScannen_Click(object sender, System.EventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Verschlagwortung::btnScannen_Click");
				_stateChanged = false;

				//Nach dem Click die Scanmaske schließen und ins Hauptprogramm verzweigen, wo der Scanvorgang erneut aufgerufen wird

				//E V E N T - W U R F E R // 

				//ein eigenes Event wird erstellt
				LeaveScanningMaskEventArgs scanningEvent = new LeaveScanningMaskEventArgs(m_objVerschlagFach);

				//Wird der Button nochmal gedrückt, so geht es im Hauptprogramm weiter
				if (this.OnScanningHandler != null)
				{
					OnScanningHandler(this, scanningEvent);
				}
			}
			catch(System.Exception ex)
			{
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
			finally
			{
                ScanLog.WriteLog("<-- Verschlagwortung::btnScannen_Click");
				ScanLog.DeleteIndent();
			}
		}
		private void cmdUebernehmen_Click(object sender, System.EventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Verschlagwortung::cmdUebernehmen_Click");
				cmdUebernehmen.Focus();
				ExecuteUebernehmen();
			}
			catch(System.Exception ex)
			{
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
			finally
			{
                ScanLog.WriteLog("<-- Verschlagwortung::cmdUebernehmen_Click");
				ScanLog.DeleteIndent();
			}
		}

		
		private void txtNotiz_Enter(object sender, System.EventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Verschlagwortung::txtNotiz_Enter");

				//E V E N T - W U R F E R // 

				//ein eigenes Event wird erstellt
				OcrPossibleEventArgs objOcrEvent = new OcrPossibleEventArgs();

				//Name des Elementes und den Namen ermitteln, der das löst
				objOcrEvent.InfoId = txtNotiz.Name;
				objOcrEvent.InfoName = lblNotiz.Text;
				objOcrEvent.InfoEnter = true;

				//Wird das Feld betreten, so wird eine OCRPossibleEvent ausgelöst, das Werte an das Hauptprogramm weitergibt
				if (this.OnOcrPossibleHandler != null)
				{
					OnOcrPossibleHandler(this, objOcrEvent);
				}
			}
			catch(System.Exception ex)
			{
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
			finally
			{
                ScanLog.WriteLog("<-- Verschlagwortung::txtNotiz_Enter");
				ScanLog.DeleteIndent();
			}
		}

		
		private void txtBezeichnung_Enter(object sender, System.EventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Verschlagwortung::txtBezeichnung_Enter");

				//E V E N T - W U R F E R // 

				//ein eigenes Event wird erstellt
				OcrPossibleEventArgs objOcrEvent = new OcrPossibleEventArgs();

				//Name des Elementes und den Namen ermitteln, der das löst
				objOcrEvent.InfoId = txtBezeichnung.Name;
				objOcrEvent.InfoName = lblBezeichnung.Text;
				objOcrEvent.InfoEnter = true;

				//Wird das Feld betreten, so wird eine OCRPossibleEvent ausgelöst, das Werte an das Hauptprogramm weitergibt
				if (this.OnOcrPossibleHandler != null)
				{
					OnOcrPossibleHandler(this, objOcrEvent);
				}
			}
			catch(System.Exception ex)
			{
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
			finally
			{
                ScanLog.WriteLog("<-- Verschlagwortung::txtBezeichnung_Enter");
				ScanLog.DeleteIndent();
			}
		}

		
		private void txtBezeichnung_Leave(object sender, System.EventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Verschlagwortung::txtBezeichnung_Leave");

				//auch für die folgen Indexeinträge den Beschreibungstext übernehmen
				IndexingBase.BelegBezeichnung = txtBezeichnung.Text;

				foreach (VerschlagwortungFach verschlag in m_arobjVerschlag)
				{
					verschlag.BelegBezeichnung = IndexingBase.BelegBezeichnung;
				}
			}
			catch(System.Exception ex)
			{
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
			finally
			{
                ScanLog.WriteLog("<-- Verschlagwortung::txtBeschreibung_Leave");
				ScanLog.DeleteIndent();
			}
		}
		private void txtBezeichnung_TextChanged(object sender, System.EventArgs e)
		{
			//Manuelle Änderung nur aktiv sobald user manuell was eingibt (events von außerhalb werden nicht bearbeitet)
			this._stateChanged = true;
		}
		private void txtBelegnummer_Enter(object sender, System.EventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Verschlagwortung::txtBelegnummer_Enter");

				//E V E N T - W U R F E R // 

				//ein eigenes Event wird erstellt
				OcrPossibleEventArgs objOcrEvent = new OcrPossibleEventArgs();

				//Name des Elementes und den Namen ermitteln, der das löst
				objOcrEvent.InfoId = txtBelegnummer.Name;
				objOcrEvent.InfoName = lblBelegnummer.Text;
				objOcrEvent.InfoEnter = true;

				//Wird das Feld betreten, so wird eine OCRPossibleEvent ausgelöst, das Werte an das Hauptprogramm weitergibt
				if (this.OnOcrPossibleHandler != null)
				{
					OnOcrPossibleHandler(this, objOcrEvent);
				}
			}
			catch(System.Exception ex)
			{
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
			finally
			{
                ScanLog.WriteLog("<-- Verschlagwortung::txtBelegnummer_Enter");
				ScanLog.DeleteIndent();
			}
		}

		
		private void txtBelegnummer_Leave(object sender, System.EventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Verschlagwortung::txtBelegnummer_Leave");

				//auch für die folgen Indexeinträge den Beschreibungstext übernehmen
				IndexingBase.BelegNummer = txtBelegnummer.Text;

				foreach (VerschlagwortungFach verschlag in m_arobjVerschlag)
				{
					verschlag.BelegNummer = IndexingBase.BelegNummer;
				}
			}
			catch(System.Exception ex)
			{
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
			finally
			{
                ScanLog.WriteLog("<-- Verschlagwortung::txtBelegnummer_Leave");
				ScanLog.DeleteIndent();
			}
		}
		
		private void txtBelegnummer_TextChanged(object sender, System.EventArgs e)
		{
			//Manuelle Änderung nur aktiv sobald user manuell was eingibt (events von außerhalb werden nicht bearbeitet)
			this._stateChanged = true;
		}
		private void Verschlagwortung_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Verschlagwortung::Verschlagwortung_KeyUp");
				//Add-Button?
				if (e.KeyValue == 107)
				{
					cmdUebernehmen.Focus();
					ExecuteUebernehmen();

				}
				else
				{
					if (e.KeyCode == Keys.Return && m_blnFocusWechselErlaubt)
					{
						switch (this.ActiveControl.Name)
						{
							case "txtBelegnummer":
								dateTimePickerBelegdatum.Focus();
								break;
							case "dateTimePickerBelegdatum":
								txtBetrag.Focus();
								break;
							case "txtBetrag":
								cboWaehrung.Focus();
								break;
							case "cboWaehrung":
								txtBezeichnung.Focus();
								break;
							case "txtBezeichnung":
								txtNotiz.Focus();
								break;
							case "txtNotiz":
								cmdUebernehmen.Focus();
								break;
							default:
								txtBelegtypen.Focus();
								break;
						}
					}
				}
				m_blnFocusWechselErlaubt = true;
			}
			catch(System.Exception ex)
			{
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
			finally
			{
                ScanLog.WriteLog("<-- Verschlagwortung::Verschlagwortung_KeyUp");
				ScanLog.DeleteIndent();
			}
		}
		#endregion
		#region Ereignismethoden
		private void ExecuteScaling()
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Verschlagwortung::ExecuteScaling");


			}
			catch(System.Exception ex)
			{
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
			finally
			{
                ScanLog.WriteLog("<-- Verschlagwortung::ExecuteScaling");
				ScanLog.DeleteIndent();
			}
		}

		private void ExecuteLoeschen()
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Verschlagwortung::ExecuteLoeschen");
				//ein eigenes Event wird erstellt
				_stateChanged = false;
				LeaveIndexMaskEventArgs IndexingEvent = new LeaveIndexMaskEventArgs();
                //Wird der Button "Entfernen" gedrückt, so gehe nach /Inbox, lösche alle Objekte in der temp-Collection, Mache Rücksprünge wenn keine Indizes mehr da sind
                if (this.OnDeleteIndexingHandler != null)
                {
                    OnDeleteIndexingHandler(this, IndexingEvent);
                }
			}
			catch(System.Exception ex)
			{
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
			finally
			{
                ScanLog.WriteLog("<-- Verschlagwortung::ExecuteLoeschen");
				ScanLog.DeleteIndent();
			}
		}
		private void ExecuteUebernehmen()
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Verschlagwortung::ExecuteUebernehmen");
				if (dateTimePickerBelegdatum.Text.Length == 0)
				{//Datum ist ungültig
					MessageSingleton.getInstance().ShowErrorBox("Sie müssen zuerst ein Datum eingeben!");
					m_blnFocusWechselErlaubt = false;
					dateTimePickerBelegdatum.Focus();
					return;
				}
				else
				{
					_stateChanged = false;
					//ein eigenes Event wird erstellt
					LeaveIndexMaskEventArgs IndexingEvent = new LeaveIndexMaskEventArgs();
					//Wird der Übernehmen-Button gedrückt
					if (this.OnLeaveIndexingHandler != null)
					{
						OnLeaveIndexingHandler(this, IndexingEvent);
					}
				}
			}
			catch(System.Exception ex)
			{
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
			finally
			{
                ScanLog.WriteLog("<-- Verschlagwortung::ExecuteUebernehmen");
				ScanLog.DeleteIndent();
			}
		}
		#endregion
		#region Methoden

		/// <summary>
		/// Initialisiert die Verschlagwortung mit den übergebenen Objekten
		/// </summary>
		/// <param name="indexingObjects">ArrayList mit Verschlagwortungsobjekten</param>
		/// <param name="selectedIndices">Selektierte Indizes</param>
		/// <param name="fileName">Dateiname</param>
		public void InitIndexing(ref ArrayList indexingObjects, ArrayList selectedIndices, string fileName)
		{
            try
            {
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Verschlagwortung::initIndexing");
                if (m_arobjVerschlag.Count > 0)
                {
                    m_arobjVerschlag.Clear();
                }
				m_arobjVerschlag = indexingObjects;
				m_arobjIndices = selectedIndices;

				//es wird eine Kopie von den Orginalobjekten erstellt. 
			
				#region backup von IndexingBase und IndexingObjekte erstellen
				//Kopie vom Basearray in der Verschlagwortung erstellen
				IndexingBase.IndexingBackup = (VerschlagwortungFach)IndexingBase.Clone();
				IndexingBase.IndexingBackup.IndexingExecuted = IndexingBase.IndexingExecuted;

				//Kopie vom Indexarray in der Verschlagwortung erstellen
				foreach (VerschlagwortungFach verschlag in m_arobjVerschlag)
				{
					verschlag.IndexingBackup = (VerschlagwortungFach)verschlag.Clone();
					verschlag.IndexingBackup.IndexingExecuted = verschlag.IndexingExecuted;
				}
				#endregion

				//wenn kein Index angeklickt wird soll nichts befüllt werden
				if (selectedIndices.Count == 1)
				{
					txtMandantName.Text = IndexingBase.Mandant;
					txtBerater.Text = IndexingBase.Berater;

					//Belegtyp/Ablage füllen laut Radiobutton-Selektion
					//wenn es Posteingang ist, soll der Belegtyp angezeigt werden
					//sonst die Ablage (oberster registereintrag)

					if (IndexingBase.Posteingang)
					{
						rdoPosteingang.Checked = true;
						txtBelegtypen.Text = IndexingBase.Belegtyp;
					}
					else
					{
						rdoOrdner.Checked = true;
						txtBelegtypen.Text = IndexingBase.RegisterText;
						txtBelegtypen.Tag = IndexingBase.RegisterID;
					}
					
					txtBezeichnung.Text			=	IndexingBase.BelegBezeichnung;
					txtBelegnummer.Text			=	IndexingBase.BelegNummer;
					dateTimePickerBelegdatum.Value = IndexingBase.Belegdatum;
					txtBetrag.Text				=	IndexingBase.BelegBetrag;
					cboWaehrung.SelectedIndex	=	this.getWKZIndex(IndexingBase.BelegWaehrung);
					txtNotiz.Text				=	IndexingBase.BelegNotiz;
					txtInfo.Text				=	IndexingBase.Infos;
					txtAufloesung.Text			=	IndexingBase.Aufloesung;
					txtGroesse.Text				=	IndexingBase.Groesse;
					txtKompression.Text			=	IndexingBase.Kompression;
					txtAnzFarben.Text			=	IndexingBase.AnzFarben;
					txtSeiten.Text				=	IndexingBase.Seitenzahl;
				}
				//Manuelle Änderung nicht aktiv
				_stateChanged = false;
			}
			catch(System.Exception ex)
			{
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
			finally
			{
                ScanLog.WriteLog("<-- Verschlagwortung::initIndexing");
				ScanLog.DeleteIndent();
			}
		}
		private int getWKZIndex(string WKZ)
		{
			int index = 0;	
			foreach (string combo in cboWaehrung.Items)
			{
				if (combo.Equals(WKZ))
				{
					break;
				}
				index++;
			}
			// -1 (no selection) for a currency that is not offered
			return index < cboWaehrung.Items.Count ? index : -1;
		}
		/// <summary>
		/// Setzt den Fokus auf das erste Editfeld -> Beleg-Nr.
		/// </summary>
		public void SetFocus()
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Verschlagwortung::SetFocus");
				m_blnFocusWechselErlaubt = false;
				txtBelegnummer.Focus();
			}
			catch(System.Exception ex)
			{
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
			finally
			{
                ScanLog.WriteLog("<-- Verschlagwortung::SetFocus");
				ScanLog.DeleteIndent();
			}
		}
		public void SetPropertiesText(string propertiesText)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Verschlagwortung::setPropertiesText");
				//Das & muss verdoppelt werden, damit es angezeigt wird. Das Dilemma von groupboxen...
				propertiesText=propertiesText.Replace("&","&&");
				grpDocumentOptions.Text = "Dokumenteigenschaften " + propertiesText;
			}
			catch(System.Exception ex)
			{
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
			finally
			{
                ScanLog.WriteLog("<-- Verschlagwortung::setPropertiesText");
				ScanLog.DeleteIndent();
			}
		}
		public void FillOcrInfo(string textId, string ocrText)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Verschlagwortung::fillOCRInfo");

				switch (textId)
				{
					case ("txtBeschreibung"):
						txtBezeichnung.Text = ocrText;
						txtNotiz.Focus();
						break;
				}
			}
			catch(System.Exception ex)
			{
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
			finally
			{
                ScanLog.WriteLog("<-- Verschlagwortung::fillOCRInfo");
				ScanLog.DeleteIndent();
			}
		}
		#endregion
		/// <summary> 
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        private void Verschlagwortung1_PlusKeyMethod(object sender, KeyPressEventArgs e)
        {
            if (m_flagPlusKeyPressed)
            {
                m_flagPlusKeyPressed = false;
                e.Handled = true;
            }
        }

        private void Verschlagwortung_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Add)
            {
                m_flagPlusKeyPressed = true;
            }
        }

		private void Verschlagwortung_Load(object sender, System.EventArgs e)
		{
			//Must use an object from the Assembly and need at least one public member to get
			//the assembly resolved. Cant use ressources namespace bacause a static class member
			//cant be accessed at design time.
			//
			Assembly assemblyResources = System.Reflection.Assembly.GetAssembly(typeof(TORDEREL.DMS.Scanning.Resources.Resource));
		}

		private void rdoOrdner_CheckedChanged(object sender, System.EventArgs e)
		{
			//Ordner verwenden
			if (rdoOrdner.Checked == true)
			{
				IndexingBase.Posteingang = false;
				lblBelegtypen.Text = "Ablage:";

				txtBelegtypen.Text = IndexingBase.RegisterText;
				txtBelegtypen.Tag = IndexingBase.RegisterID;
			}
		}

		private void rdoPosteingang_CheckedChanged(object sender, System.EventArgs e)
		{
			//Posteingang verwenden
			if (rdoPosteingang.Checked == true)
			{
				IndexingBase.Posteingang = true;
				lblBelegtypen.Text = "Belegtyp:";
				txtBelegtypen.Text = IndexingBase.Belegtyp;
			}
		}

		private void dateTimePickerBelegdatum_Leave(object sender, System.EventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Verschlagwortung::txtBezeichnung_Leave");
				//auch für die folgen Indexeinträge das Belegdatum übernehmen
				IndexingBase.Belegdatum = dateTimePickerBelegdatum.Value;

				foreach (VerschlagwortungFach verschlag in m_arobjVerschlag)
				{
					verschlag.Belegdatum = IndexingBase.Belegdatum;
				}
			}
			catch(System.Exception ex)
			{
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
			finally
			{
                ScanLog.WriteLog("<-- Verschlagwortung::txtBeschreibung_Leave");
				ScanLog.DeleteIndent();
			}
		}

		private void txtBetrag_TextChanged(object sender, System.EventArgs e)
		{
			//Manuelle Änderung nur aktiv sobald user manuell was eingibt (events von außerhalb werden nicht bearbeitet)
			this._stateChanged = true;
		}

 	
		private void txtNotiz_TextChanged(object sender, System.EventArgs e)
		{
			//Manuelle Änderung nur aktiv sobald user manuell was eingibt (events von außerhalb werden nicht bearbeitet)
			this._stateChanged = true;
		}
 	
		private void cboWaehrung_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//Manuelle Änderung nur aktiv sobald user manuell was eingibt (events von außerhalb werden nicht bearbeitet)
			this._stateChanged = true;
		}
 	
		private void txtBetrag_Leave(object sender, System.EventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Verschlagwortung::txtBetrag_Leave");

				//auch für die folgen Indexeinträge den Beschreibungstext übernehmen
				IndexingBase.BelegBetrag = txtBetrag.Text;

				foreach (VerschlagwortungFach verschlag in m_arobjVerschlag)
				{
					verschlag.BelegBetrag = IndexingBase.BelegBetrag;
				}
			}
			catch(System.Exception ex)
			{
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
			finally
			{
                ScanLog.WriteLog("<-- Verschlagwortung::txtBetrag_Leave");
				ScanLog.DeleteIndent();
			}
		}

		private void txtNotiz_Leave(object sender, System.EventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Verschlagwortung::txtNotiz_Leave");

				//auch für die folgen Indexeinträge den Beschreibungstext übernehmen
				IndexingBase.BelegNotiz = txtNotiz.Text;

				foreach (VerschlagwortungFach verschlag in m_arobjVerschlag)
				{
					verschlag.BelegNotiz = IndexingBase.BelegNotiz;
				}
			}
			catch(System.Exception ex)
			{
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
			finally
			{
                ScanLog.WriteLog("<-- Verschlagwortung::txtNotiz_Leave");
				ScanLog.DeleteIndent();
			}
		}

		private void txtBelegtypen_Leave(object sender, System.EventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Verschlagwortung::txtBelegtypen_Leave");

				if (rdoPosteingang.Checked)
					IndexingBase.Belegtyp=txtBelegtypen.Text;
				else
				{
					IndexingBase.RegisterText=txtBelegtypen.Text;
					IndexingBase.RegisterID=(string)txtBelegtypen.Tag;
				}

				//auch für die folgen Indexeinträge den Beschreibungstext übernehmen
				foreach (VerschlagwortungFach verschlag in m_arobjVerschlag)
				{
					if (rdoPosteingang.Checked)
						verschlag.Belegtyp = IndexingBase.Belegtyp;
					else
					{
						verschlag.RegisterText = IndexingBase.RegisterText;
						verschlag.RegisterID = IndexingBase.RegisterID;
					}
				}
			}
			catch(System.Exception ex)
			{
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
			finally
			{
                ScanLog.WriteLog("<-- Verschlagwortung::txtBelegtypen_Leave");
				ScanLog.DeleteIndent();
			}
		}

		private void txtBerater_Leave(object sender, System.EventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Verschlagwortung::txtBerater_Leave");

				//auch für die folgen Indexeinträge den Beschreibungstext übernehmen
				IndexingBase.Berater = txtBerater.Text;

				foreach (VerschlagwortungFach verschlag in m_arobjVerschlag)
				{
					verschlag.BelegNotiz = IndexingBase.Berater;
				}
			}
			catch(System.Exception ex)
			{
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
			finally
			{
                ScanLog.WriteLog("<-- Verschlagwortung::txtBerater_Leave");
				ScanLog.DeleteIndent();
			}
		}

		private void txtMandant_Leave(object sender, System.EventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Verschlagwortung::txtMandant_Leave");

				//auch für die folgen Indexeinträge den Beschreibungstext übernehmen
				IndexingBase.Mandant = txtMandantName.Text;

				foreach (VerschlagwortungFach verschlag in m_arobjVerschlag)
				{
					verschlag.Mandant = IndexingBase.Mandant;
				}
			}
			catch(System.Exception ex)
			{
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
			finally
			{
                ScanLog.WriteLog("<-- Verschlagwortung::txtMandant_Leave");
				ScanLog.DeleteIndent();
			}
		}

		private void cboWaehrung_Leave(object sender, System.EventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Verschlagwortung::cboWaehrung_Leave");

				//auch für die folgen Indexeinträge den Beschreibungstext übernehmen
				IndexingBase.BelegWaehrung = cboWaehrung.Text;

				foreach (VerschlagwortungFach verschlag in m_arobjVerschlag)
				{
					verschlag.BelegWaehrung = IndexingBase.BelegWaehrung;
				}
			}
			catch(System.Exception ex)
			{
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
			finally
			{
                ScanLog.WriteLog("<-- Verschlagwortung::cboWaehrung_Leave");
				ScanLog.DeleteIndent();
			}
		}

		private void dateTimePickerBelegdatum_ValueChanged(object sender, System.EventArgs e)
		{
			//Manuelle Änderung nur aktiv sobald user manuell was eingibt (events von außerhalb werden nicht bearbeitet)
			this._stateChanged = true;
		}

 	
		private void cboWaehrung_TextChanged(object sender, System.EventArgs e)
		{
			//Manuelle Änderung nur aktiv sobald user manuell was eingibt (events von außerhalb werden nicht bearbeitet)
			this._stateChanged = true;
		}

		private void cmdLoeschen_Click(object sender, System.EventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Verschlagwortung::cmdLoeschen_Click");
				cmdLoeschen.Focus();
				ExecuteLoeschen();
			}
			catch(System.Exception ex)
			{
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
			finally
			{
                ScanLog.WriteLog("<-- Verschlagwortung::cmdLoeschen_Click");
				ScanLog.DeleteIndent();
			}
		}

		private void btnScaling_Click(object sender, System.EventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Verschlagwortung::btnScaling_Click");
				btnScaling.Focus();
				ExecuteScaling();
			}
			catch(System.Exception ex)
			{
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
			finally
			{
                ScanLog.WriteLog("<-- Verschlagwortung::btnScaling_Click");
				ScanLog.DeleteIndent();
			}
		}

		public void setAllButtons(bool flag)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Verschlagwortung::DisableAllButtons");

				if (!flag)
				{ 
					txtBelegtypen.Text = "";
					txtGroesse.Text = "";
					txtAufloesung.Text = "";
					txtSeiten.Text = "";
				}
				lblBelegtypen.Enabled = flag;
				lblGroesse.Enabled = flag;
				lblAufloesung.Enabled = flag;
				lblSeiten.Enabled = flag;
				grpDocumentOptions.Enabled = flag;
			}
			catch(System.Exception ex)
			{
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
			finally
			{
                ScanLog.WriteLog("<-- Verschlagwortung::DisableAllButtons");
				ScanLog.DeleteIndent();
			}
		}

		public delegate void DeleteVerschlagwortungEventHandler(object sender, LeaveIndexMaskEventArgs e);
		public delegate void LeaveVerschlagwortungEventHandler(object sender, LeaveIndexMaskEventArgs e);
		public delegate void OcrPossibleEventHandler(object sender, OcrPossibleEventArgs e);
		public delegate void ScanningEventHandler(object sender, LeaveScanningMaskEventArgs e);

	}
}

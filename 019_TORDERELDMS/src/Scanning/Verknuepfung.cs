/*
 * Modal dialog that shows a desktop shortcut path in a text box and lets the user edit it.
 * InitDialog fills the box and blocks until the form closes. If the user confirms, ok is set and
 * strReturnValue holds the edited text. If the user cancels, both keep their earlier values, so
 * callers must check ok before reading strReturnValue. All layout and captions come from the
 * form's resources.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TORDEREL.DMS.Scanning
{
	/// <summary>
	/// Summary description for Verknuepfung.
	/// </summary>
	public class Verknuepfung : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnAbbrechen;
		private System.Windows.Forms.Button btnUebernehmen;
		private System.Windows.Forms.Label label1;
		// Flag to Dialog result OK
		public bool ok = false;
		/// <summary>
		/// Assigned only in btnUebernehmen_Click, so it stays null after a cancel.
		/// </summary>
		public string strReturnValue;
		private System.Windows.Forms.TextBox txtVerknuefung;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Init dialog box
		/// </summary>
		public void InitDialog(Form parent, string strLink) 
		{
			// Set text field
			txtVerknuefung.Text = strLink;

			// Show form
			this.ShowDialog(parent);
		}

		public Verknuepfung()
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
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Verknuepfung));
			this.btnAbbrechen = new System.Windows.Forms.Button();
			this.btnUebernehmen = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.txtVerknuefung = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// btnAbbrechen
			// 
			this.btnAbbrechen.AccessibleDescription = resources.GetString("btnAbbrechen.AccessibleDescription");
			this.btnAbbrechen.AccessibleName = resources.GetString("btnAbbrechen.AccessibleName");
			this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAbbrechen.Anchor")));
			this.btnAbbrechen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAbbrechen.BackgroundImage")));
			this.btnAbbrechen.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAbbrechen.Dock")));
			this.btnAbbrechen.Enabled = ((bool)(resources.GetObject("btnAbbrechen.Enabled")));
			this.btnAbbrechen.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnAbbrechen.FlatStyle")));
			this.btnAbbrechen.Font = ((System.Drawing.Font)(resources.GetObject("btnAbbrechen.Font")));
			this.btnAbbrechen.Image = ((System.Drawing.Image)(resources.GetObject("btnAbbrechen.Image")));
			this.btnAbbrechen.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAbbrechen.ImageAlign")));
			this.btnAbbrechen.ImageIndex = ((int)(resources.GetObject("btnAbbrechen.ImageIndex")));
			this.btnAbbrechen.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAbbrechen.ImeMode")));
			this.btnAbbrechen.Location = ((System.Drawing.Point)(resources.GetObject("btnAbbrechen.Location")));
			this.btnAbbrechen.Name = "btnAbbrechen";
			this.btnAbbrechen.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAbbrechen.RightToLeft")));
			this.btnAbbrechen.Size = ((System.Drawing.Size)(resources.GetObject("btnAbbrechen.Size")));
			this.btnAbbrechen.TabIndex = ((int)(resources.GetObject("btnAbbrechen.TabIndex")));
			this.btnAbbrechen.Text = resources.GetString("btnAbbrechen.Text");
			this.btnAbbrechen.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAbbrechen.TextAlign")));
			this.btnAbbrechen.Visible = ((bool)(resources.GetObject("btnAbbrechen.Visible")));
			this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
			// 
			// btnUebernehmen
			// 
			this.btnUebernehmen.AccessibleDescription = resources.GetString("btnUebernehmen.AccessibleDescription");
			this.btnUebernehmen.AccessibleName = resources.GetString("btnUebernehmen.AccessibleName");
			this.btnUebernehmen.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnUebernehmen.Anchor")));
			this.btnUebernehmen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUebernehmen.BackgroundImage")));
			this.btnUebernehmen.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnUebernehmen.Dock")));
			this.btnUebernehmen.Enabled = ((bool)(resources.GetObject("btnUebernehmen.Enabled")));
			this.btnUebernehmen.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnUebernehmen.FlatStyle")));
			this.btnUebernehmen.Font = ((System.Drawing.Font)(resources.GetObject("btnUebernehmen.Font")));
			this.btnUebernehmen.Image = ((System.Drawing.Image)(resources.GetObject("btnUebernehmen.Image")));
			this.btnUebernehmen.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnUebernehmen.ImageAlign")));
			this.btnUebernehmen.ImageIndex = ((int)(resources.GetObject("btnUebernehmen.ImageIndex")));
			this.btnUebernehmen.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnUebernehmen.ImeMode")));
			this.btnUebernehmen.Location = ((System.Drawing.Point)(resources.GetObject("btnUebernehmen.Location")));
			this.btnUebernehmen.Name = "btnUebernehmen";
			this.btnUebernehmen.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnUebernehmen.RightToLeft")));
			this.btnUebernehmen.Size = ((System.Drawing.Size)(resources.GetObject("btnUebernehmen.Size")));
			this.btnUebernehmen.TabIndex = ((int)(resources.GetObject("btnUebernehmen.TabIndex")));
			this.btnUebernehmen.Text = resources.GetString("btnUebernehmen.Text");
			this.btnUebernehmen.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnUebernehmen.TextAlign")));
			this.btnUebernehmen.Visible = ((bool)(resources.GetObject("btnUebernehmen.Visible")));
			this.btnUebernehmen.Click += new System.EventHandler(this.btnUebernehmen_Click);
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// txtVerknuefung
			// 
			this.txtVerknuefung.AccessibleDescription = resources.GetString("txtVerknuefung.AccessibleDescription");
			this.txtVerknuefung.AccessibleName = resources.GetString("txtVerknuefung.AccessibleName");
			this.txtVerknuefung.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtVerknuefung.Anchor")));
			this.txtVerknuefung.AutoSize = ((bool)(resources.GetObject("txtVerknuefung.AutoSize")));
			this.txtVerknuefung.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtVerknuefung.BackgroundImage")));
			this.txtVerknuefung.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtVerknuefung.Dock")));
			this.txtVerknuefung.Enabled = ((bool)(resources.GetObject("txtVerknuefung.Enabled")));
			this.txtVerknuefung.Font = ((System.Drawing.Font)(resources.GetObject("txtVerknuefung.Font")));
			this.txtVerknuefung.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtVerknuefung.ImeMode")));
			this.txtVerknuefung.Location = ((System.Drawing.Point)(resources.GetObject("txtVerknuefung.Location")));
			this.txtVerknuefung.MaxLength = ((int)(resources.GetObject("txtVerknuefung.MaxLength")));
			this.txtVerknuefung.Multiline = ((bool)(resources.GetObject("txtVerknuefung.Multiline")));
			this.txtVerknuefung.Name = "txtVerknuefung";
			this.txtVerknuefung.PasswordChar = ((char)(resources.GetObject("txtVerknuefung.PasswordChar")));
			this.txtVerknuefung.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtVerknuefung.RightToLeft")));
			this.txtVerknuefung.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtVerknuefung.ScrollBars")));
			this.txtVerknuefung.Size = ((System.Drawing.Size)(resources.GetObject("txtVerknuefung.Size")));
			this.txtVerknuefung.TabIndex = ((int)(resources.GetObject("txtVerknuefung.TabIndex")));
			this.txtVerknuefung.Text = resources.GetString("txtVerknuefung.Text");
			this.txtVerknuefung.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtVerknuefung.TextAlign")));
			this.txtVerknuefung.Visible = ((bool)(resources.GetObject("txtVerknuefung.Visible")));
			this.txtVerknuefung.WordWrap = ((bool)(resources.GetObject("txtVerknuefung.WordWrap")));
			// 
			// Verknuepfung
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.txtVerknuefung);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnAbbrechen);
			this.Controls.Add(this.btnUebernehmen);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "Verknuepfung";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);

		}
		#endregion
		//----- closing Dialog
		private void btnAbbrechen_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		//----- confirm input
		private void btnUebernehmen_Click(object sender, System.EventArgs e)
		{
			ok = true;
			// The text is read before Close, while the control still exists.
			this.strReturnValue = this.txtVerknuefung.Text;
			this.Close();
		}
	}
}

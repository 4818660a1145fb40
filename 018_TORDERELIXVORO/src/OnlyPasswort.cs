/*
 * Password dialog that gates entry to a tool. On Übernehmen, the typed text is compared with a
 * fixed string. A match sets the public isEntry flag and closes the dialog. A mismatch shows an
 * error box and leaves the dialog open for another try. The caller reads isEntry once the dialog
 * has closed.
 */
namespace TORDEREL.IXVORO {
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;

  public class OnlyPasswort : System.Windows.Forms.Form {
    public System.Windows.Forms.TextBox txtPasswort;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button btnAbbrechen;
    private System.Windows.Forms.Button btnUebernehmen;
    /// <summary>
    /// Stays false unless the password matched, so closing by Abbrechen, Escape or the window
    /// button counts as refusal.
    /// </summary>
    public bool isEntry = false;
    private System.ComponentModel.Container components = null;

    public OnlyPasswort() {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing ) {
      if (disposing) {
        if ( components != null ) {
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
    private void InitializeComponent() {
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OnlyPasswort));
        this.txtPasswort = new System.Windows.Forms.TextBox();
        this.label1 = new System.Windows.Forms.Label();
        this.btnAbbrechen = new System.Windows.Forms.Button();
        this.btnUebernehmen = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // txtPasswort
        // 
        this.txtPasswort.AcceptsReturn = true;
        this.txtPasswort.AcceptsTab = true;
        this.txtPasswort.Location = new System.Drawing.Point(80, 16);
        this.txtPasswort.MaxLength = 255;
        this.txtPasswort.Name = "txtPasswort";
        this.txtPasswort.PasswordChar = '*';
        this.txtPasswort.Size = new System.Drawing.Size(184, 20);
        this.txtPasswort.TabIndex = 1;
        this.txtPasswort.Text = "";
        // 
        // label1
        // 
        this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label1.Location = new System.Drawing.Point(8, 16);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(72, 24);
        this.label1.TabIndex = 3;
        this.label1.Text = "Passwort:";
        // 
        // btnAbbrechen
        // 
        this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnAbbrechen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnAbbrechen.Location = new System.Drawing.Point(112, 48);
        this.btnAbbrechen.Name = "btnAbbrechen";
        this.btnAbbrechen.Size = new System.Drawing.Size(88, 23);
        this.btnAbbrechen.TabIndex = 5;
        this.btnAbbrechen.Text = "&Abbrechen";
        this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
        // 
        // btnUebernehmen
        // 
        this.btnUebernehmen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btnUebernehmen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnUebernehmen.Location = new System.Drawing.Point(8, 48);
        this.btnUebernehmen.Name = "btnUebernehmen";
        this.btnUebernehmen.Size = new System.Drawing.Size(100, 23);
        this.btnUebernehmen.TabIndex = 4;
        this.btnUebernehmen.Text = "&Übernehmen";
        this.btnUebernehmen.Click += new System.EventHandler(this.btnUebernehmen_Click);
        // 
        // OnlyPasswort
        // 
        this.AcceptButton = this.btnUebernehmen;
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.CancelButton = this.btnAbbrechen;
        this.ClientSize = new System.Drawing.Size(292, 82);
        this.Controls.Add(this.btnAbbrechen);
        this.Controls.Add(this.btnUebernehmen);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.txtPasswort);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "OnlyPasswort";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Passwort eingeben:";
        this.TopMost = true;
        this.ResumeLayout(false);
    }
    #endregion

    private void btnAbbrechen_Click(object sender, System.EventArgs e) {
      this.Close();
    }

    private void btnUebernehmen_Click(object sender, System.EventArgs e) {
      // string.Equals is ordinal, so the match is exact and case-sensitive.
      if (txtPasswort.Text.Equals("<PASSWORD>")) {
        isEntry = true;
        this.Close();
        return;
      }

      MessageSingleton.getInstance().ShowErrorBox("Falsches Passwort!");
      
    }
  }
}

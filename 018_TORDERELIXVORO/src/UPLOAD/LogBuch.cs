/*
 * Shows the protocol of one adviser/client/job (the ProtokollObject XML that IMyProtokoll keeps,
 * newest entry first) or a plain log file, read-only. isVorhanden tells whether a protocol exists,
 * DeleteLogbuch removes it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;

namespace TORDEREL.IXVORO.UPLOAD
{
    /// <summary>
    /// Read-only viewer. Each ShowLogbuch overload fills the text box first and then shows the form
    /// modally.
    /// </summary>
    public class LogBuch : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox txtLogbuch;
        private System.Windows.Forms.Button btnSchliessen;

        public LogBuch()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtLogbuch = new System.Windows.Forms.TextBox();
            this.btnSchliessen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.txtLogbuch.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtLogbuch.Location = new System.Drawing.Point(8, 8);
            this.txtLogbuch.Multiline = true;
            this.txtLogbuch.Name = "txtLogbuch";
            this.txtLogbuch.ReadOnly = true;
            this.txtLogbuch.ScrollBars = ScrollBars.Both;
            this.txtLogbuch.WordWrap = false;
            this.txtLogbuch.Size = new System.Drawing.Size(576, 320);
            this.btnSchliessen.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSchliessen.DialogResult = DialogResult.Cancel;
            this.btnSchliessen.Location = new System.Drawing.Point(488, 336);
            this.btnSchliessen.Name = "btnSchliessen";
            this.btnSchliessen.Size = new System.Drawing.Size(96, 24);
            this.btnSchliessen.Text = "&Schließen";
            this.btnSchliessen.TabIndex = 0;
            this.txtLogbuch.TabIndex = 1;
            this.btnSchliessen.Click += new System.EventHandler(this.btnSchliessen_Click);
            this.CancelButton = this.btnSchliessen;
            this.ClientSize = new System.Drawing.Size(592, 368);
            this.Controls.Add(this.txtLogbuch);
            this.Controls.Add(this.btnSchliessen);
            this.Name = "LogBuch";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Protokoll";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The path is asked from the IMyProtokoll service on every call, so isVorhanden,
        /// DeleteLogbuch and ShowLogbuch always agree on the same file.
        /// </summary>
        private string GetProtokollFileName(string berater, string mandant, string auftragId)
        {
            IMyProtokoll protokoll = (IMyProtokoll)MyServiceProvider.getInstance().GetService(typeof(IMyProtokoll));
            return protokoll.GetProtokollFileName(berater, mandant, auftragId);
        }

        public bool isVorhanden(string berater, string mandant, string auftragId)
        {
            return File.Exists(GetProtokollFileName(berater, mandant, auftragId));
        }

        public void DeleteLogbuch(string berater, string mandant, string auftragId)
        {
            string file = GetProtokollFileName(berater, mandant, auftragId);
            // A missing file is simply skipped, so deleting twice does no harm.
            if (File.Exists(file))
                File.Delete(file);
        }

        public void ShowLogbuch(string berater, string mandant, string auftragId, string verzeichnis)
        {
            ShowLogbuch(null, berater, mandant, auftragId, verzeichnis);
        }

        public void ShowLogbuch(Form parent, string berater, string mandant, string auftragId, string verzeichnis)
        {
            // Builds a header line, a blank line, then one line per stored entry in stored order.
            // For example, adviser "1001", client "20" and an empty directory give "Berater: 1001,
            // Mandant: 20" followed by the entries.
            ProtokollObject prot = (ProtokollObject)ObjectXMLSerializer.Load(new ProtokollObject(), GetProtokollFileName(berater, mandant, auftragId));
            string text = "Berater: " + berater + ", Mandant: " + mandant;
            // A null or empty directory leaves its part out of the header.
            if (verzeichnis != null && verzeichnis.Length > 0)
                text += ", Verzeichnis: " + verzeichnis;
            text += Environment.NewLine + Environment.NewLine;
            foreach (string eintrag in prot.Eintraege)
                text += eintrag + Environment.NewLine;
            txtLogbuch.Text = text;
            ShowDialog(parent);
        }

        public void ShowLogbuch(string logFile)
        {
            // The log may be open for writing in this process.
            using (StreamReader reader = new StreamReader(new FileStream(logFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                txtLogbuch.Text = reader.ReadToEnd();
            }
            // The window title becomes the full path of the log file.
            Text = logFile;
            ShowDialog();
        }

        private void btnSchliessen_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

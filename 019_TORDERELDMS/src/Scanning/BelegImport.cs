/*
 * Imports receipts: copies the TIFF files of a source folder chosen by the user into the scan
 * folder of the current adviser/client/receipt type, each under a time-stamped name as the stack
 * names its scans, so that later scans sort after it. bIsImported tells the caller whether
 * anything was copied; the source folder stays in txtQuellVerzeichnis for the next import.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TORDEREL.IXVORO;
using TORDEREL.IXVORO.Base;

namespace TORDEREL.DMS.Scanning
{
	public class BelegImport : Form
	{
		public TextBox txtQuellVerzeichnis = new TextBox();
		public bool bIsImported = false;
		private string m_zielDir = "";

		public BelegImport()
		{
			Text = "Belege importieren";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(420, 100);
			Label lbl = new Label();
			lbl.Text = "Quellverzeichnis:";
			lbl.SetBounds(12, 15, 100, 20);
			txtQuellVerzeichnis.SetBounds(112, 12, 260, 20);
			Button btnSuchen = new Button();
			btnSuchen.Text = "...";
			btnSuchen.SetBounds(378, 11, 30, 22);
			btnSuchen.Click += delegate
			{
				using FolderBrowserDialog fbd = new FolderBrowserDialog();
				fbd.SelectedPath = txtQuellVerzeichnis.Text;
				if (fbd.ShowDialog(this) == DialogResult.OK)
					txtQuellVerzeichnis.Text = fbd.SelectedPath;
			};
			Button btnImport = new Button();
			btnImport.Text = "Importieren";
			btnImport.SetBounds(212, 62, 95, 26);
			btnImport.Click += delegate { Importieren(); };
			Button btnAbbrechen = new Button();
			btnAbbrechen.Text = "Abbrechen";
			btnAbbrechen.SetBounds(313, 62, 95, 26);
			btnAbbrechen.Click += delegate { Close(); };
			AcceptButton = btnImport;
			CancelButton = btnAbbrechen;
			Controls.AddRange(new Control[] { lbl, txtQuellVerzeichnis, btnSuchen, btnImport, btnAbbrechen });
		}

		public void Init(string berater, string mandant, string belegtyp, string zielDir, string lastDir)
		{
			Text = "Belege importieren für " + berater + "/" + mandant + " '" + belegtyp + "'";
			m_zielDir = zielDir;
			txtQuellVerzeichnis.Text = lastDir;
		}

		private void Importieren()
		{
			string quelle = txtQuellVerzeichnis.Text;
			if (!Directory.Exists(quelle))
			{
				MessageSingleton.getInstance().ShowErrorBox("Das Quellverzeichnis existiert nicht!", "TORDEREL Scan-Modul V.3.2");
				return;
			}
			if (!Directory.Exists(m_zielDir))
				Directory.CreateDirectory(m_zielDir);
			int anzahl = 0;
			foreach (string datei in IxvoroBase.getDirSorted(quelle))
			{
				File.Copy(datei, Path.Combine(m_zielDir, IxvoroBase.getFilenameFromDateTime() + ".tif"));
				anzahl++;
			}
			bIsImported = anzahl > 0;
			MessageSingleton.getInstance().ShowWarningBox(anzahl + " Dateien wurden importiert.", "TORDEREL Scan-Modul V.3.2");
			Close();
		}
	}
}

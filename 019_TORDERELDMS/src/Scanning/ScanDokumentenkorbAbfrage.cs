/*
 * The question asked before scanning when the stack already holds receipts: scan anyway
 * (action 1), open the document tray without scanning (action 2) or cancel (action 0).
 */
using System.Drawing;
using System.Windows.Forms;

namespace TORDEREL.DMS.Scanning
{
	public class ScanDokumentenkorbAbfrage : Form
	{
		/// <summary>
		/// 1 = scannen, 2 = nur Dokumentenkorb, 0 = abgebrochen.
		/// </summary>
		public int action = 0;

		public ScanDokumentenkorbAbfrage()
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(390, 110);
			Label lbl = new Label();
			lbl.Text = "Für diese Auswahl sind bereits Belege im Dokumentenkorb vorhanden.\nMöchten Sie weitere Belege scannen oder den Dokumentenkorb öffnen?";
			lbl.SetBounds(12, 12, 366, 48);
			Button btnScannen = Knopf("Scannen", 12, 1);
			Button btnKorb = Knopf("Dokumentenkorb", 137, 2);
			Button btnAbbrechen = Knopf("Abbrechen", 262, 0);
			AcceptButton = btnScannen;
			CancelButton = btnAbbrechen;
			Controls.AddRange(new Control[] { lbl, btnScannen, btnKorb, btnAbbrechen });
		}

		private Button Knopf(string text, int x, int wert)
		{
			Button b = new Button();
			b.Text = text;
			b.SetBounds(x, 72, 116, 26);
			b.Click += delegate { action = wert; Close(); };
			return b;
		}
	}
}

/*
 * The send dialog ("Daten senden"): lists the stacks of scanned receipts in the scan folder
 * (adviser-client\receipt type, with the number of receipts). bAbbrechen tells the caller whether
 * the dialog was left without sending; the sending itself is not part of this form yet.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;

namespace TORDEREL.DMS.Scanning
{
	public class ScanDirectoryViewForm : Form
	{
		public bool bAbbrechen = true;
		private ListView lstStapel = new ListView();

		public ScanDirectoryViewForm()
		{
			Text = "Daten senden";
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(460, 300);
			lstStapel.SetBounds(12, 12, 436, 240);
			lstStapel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lstStapel.View = View.Details;
			lstStapel.FullRowSelect = true;
			lstStapel.Columns.Add("Berater-Mandant", 160);
			lstStapel.Columns.Add("Belegtyp", 180);
			lstStapel.Columns.Add("Belege", 80);
			Button btnSchliessen = new Button();
			btnSchliessen.Text = "Schließen";
			btnSchliessen.SetBounds(353, 262, 95, 26);
			btnSchliessen.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnSchliessen.Click += delegate { Close(); };
			CancelButton = btnSchliessen;
			Controls.AddRange(new Control[] { lstStapel, btnSchliessen });
		}

		/// <summary>
		/// Füllt die Liste der Stapel aus dem Scan-Verzeichnis.
		/// </summary>
		public void initDialog(bool bAlle)
		{
			IMyComponent myComponent = (IMyComponent)MyServiceProvider.getInstance().GetService(typeof(IMyComponent));
			lstStapel.Items.Clear();
			ScanDirectory walker = new ScanDirectory();
			walker.SearchPattern = "*.tif";
			walker.DirectoryEvent += delegate(object sender, DirectoryEventArgs e)
			{
				if (e.Action == ScanDirectoryAction.Enter)
				{
					ListViewItem lvi = new ListViewItem(e.Info.Parent.Name);
					lvi.SubItems.Add(e.Info.Name);
					lvi.SubItems.Add(e.Info.GetFiles("*.tif").Length.ToString());
					lstStapel.Items.Add(lvi);
				}
			};
			walker.WalkDirectory(myComponent.getScanBasisDir());
		}
	}
}

/*
 * The send dialog ("Daten senden"): lists the stacks of scanned receipts in the scan folder
 * (adviser-client\receipt type, with the number of receipts) and sends the ticked ones, one folder
 * upload per stack, through the upload service. bAbbrechen tells the caller whether the dialog was
 * left without sending.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TORDEREL.IXVORO;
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
			lstStapel.CheckBoxes = true;
			lstStapel.Columns.Add("Berater-Mandant", 160);
			lstStapel.Columns.Add("Belegtyp", 180);
			lstStapel.Columns.Add("Belege", 80);
			Button btnSenden = new Button();
			btnSenden.Text = "Senden";
			btnSenden.SetBounds(252, 262, 95, 26);
			btnSenden.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnSenden.Click += delegate { Senden(); };
			Button btnSchliessen = new Button();
			btnSchliessen.Text = "Schließen";
			btnSchliessen.SetBounds(353, 262, 95, 26);
			btnSchliessen.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnSchliessen.Click += delegate { Close(); };
			CancelButton = btnSchliessen;
			AcceptButton = btnSenden;
			Controls.AddRange(new Control[] { lstStapel, btnSenden, btnSchliessen });
		}

		/// <summary>
		/// Füllt die Liste der Stapel aus dem Scan-Verzeichnis; bAlle hakt alle an.
		/// </summary>
		public void initDialog(bool bAlle)
		{
			IMyComponent myComponent = (IMyComponent)MyServiceProvider.getInstance().GetService(typeof(IMyComponent));
			lstStapel.Items.Clear();
			ScanDirectory walker = new ScanDirectory();
			walker.SearchPattern = "*.tif";
			walker.DirectoryEvent += delegate(object sender, DirectoryEventArgs e)
			{
				// only receipt type folders inside an adviser-client folder
				if (e.Action == ScanDirectoryAction.Enter && e.Info.Parent.Name.Split('-').Length > 1)
				{
					ListViewItem lvi = new ListViewItem(e.Info.Parent.Name);
					lvi.SubItems.Add(e.Info.Name);
					lvi.SubItems.Add(e.Info.GetFiles("*.tif").Length.ToString());
					lvi.Tag = e.Info.FullName;
					lvi.Checked = bAlle;
					lstStapel.Items.Add(lvi);
				}
			};
			walker.WalkDirectory(myComponent.getScanBasisDir());
		}

		/// <summary>
		/// Sendet jeden angehakten Stapel als Verzeichnis-Upload (Berater und Mandant aus dem
		/// Ordnernamen, Belegtyp = Unterordner).
		/// </summary>
		private void Senden()
		{
			if (lstStapel.CheckedItems.Count == 0)
			{
				MessageSingleton.getInstance().ShowErrorBox("Sie müssen zuerst einen Stapel auswählen!", "TORDEREL Scan-Modul V.3.2");
				return;
			}
			IMyComponent myComponent = (IMyComponent)MyServiceProvider.getInstance().GetService(typeof(IMyComponent));
			MyServiceProvider.getInstance().LoadDll(myComponent.getProgDir(), "TORDEREL.IXVORO.Http.dll");
			IUpload upload = (IUpload)MyServiceProvider.getInstance().GetService(typeof(IUpload));
			foreach (ListViewItem lvi in lstStapel.CheckedItems)
			{
				string[] info = lvi.Text.Split('-');
				upload.StartDirUpload("SCANMODUL", (string)lvi.Tag, "/t", info[0], info[1], "", lvi.SubItems[1].Text, "", "", 0, 0, 0, int.Parse(lvi.SubItems[2].Text), false);
			}
			bAbbrechen = false;
			Close();
		}
	}
}

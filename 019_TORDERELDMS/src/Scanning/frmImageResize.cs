/*
 * Resizes a receipt: all pages of the TIFF are scaled to the chosen percentage (keeping the
 * proportions) and the file is written again as an LZW-compressed TIFF. isAbbrechen stays true
 * unless the file was rewritten.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TORDEREL.IXVORO;

namespace TORDEREL.DMS.Scanning
{
	public class frmImageResize : Form
	{
		/// <summary>
		/// This becomes false only after the export has succeeded. A failure or the Abbrechen
		/// button leaves it true.
		/// </summary>
		public bool isAbbrechen = true;
		private string m_path;
		private NumericUpDown numProzent = new NumericUpDown();

		public frmImageResize()
		{
			Text = "Bildgröße anpassen";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(260, 90);
			Label lbl = new Label();
			lbl.Text = "Größe in %:";
			lbl.SetBounds(12, 15, 90, 20);
			numProzent.SetBounds(110, 12, 70, 20);
			numProzent.Minimum = 10;
			numProzent.Maximum = 100;
			numProzent.Value = 50;
			Button btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.SetBounds(52, 52, 95, 26);
			btnOK.Click += delegate { Skalieren(); };
			Button btnAbbrechen = new Button();
			btnAbbrechen.Text = "Abbrechen";
			btnAbbrechen.SetBounds(153, 52, 95, 26);
			btnAbbrechen.Click += delegate { Close(); };
			AcceptButton = btnOK;
			CancelButton = btnAbbrechen;
			Controls.AddRange(new Control[] { lbl, numProzent, btnOK, btnAbbrechen });
		}

		/// <summary>
		/// init only keeps the path and puts the file name in the title. Skalieren reads m_path, so
		/// init has to run before OK is pressed.
		/// </summary>
		public void init(object parent, FileInfo fi, string path)
		{
			m_path = path;
			Text = "Bildgröße anpassen: " + fi.Name;
		}

		private void Skalieren()
		{
			try
			{
				ImgX6.ImgX result = new ImgX6.ImgXClass();
				// The file is read into memory first, so the Image does not hold the file open
				// while Export writes to the same path.
				using (Image bild = Image.FromStream(new MemoryStream(File.ReadAllBytes(m_path))))
				{
					int seiten = bild.GetFrameCount(System.Drawing.Imaging.FrameDimension.Page);
					// i is 0-based for SelectActiveFrame and is passed as i + 1 to
					// Import.FromFile.
					for (int i = 0; i < seiten; i++)
					{
						bild.SelectActiveFrame(System.Drawing.Imaging.FrameDimension.Page, i);
						ImgX6.ImgX seite = new ImgX6.ImgXClass();
						seite.Import.FromFile(m_path, i + 1, "");
						// Multiplying before dividing keeps integer precision: at 50 %, a 2481 x
						// 3508 page gives 2481*50/100 = 1240 and 1754. The remainder is truncated.
						seite.Effects.Resize(bild.Width * (int)numProzent.Value / 100, bild.Height * (int)numProzent.Value / 100, ImgX6.ImgX_ResizeMethods.imgResizeConstrain, "");
						ImgX6.ImgX_Image page = seite.Images[0];
						result.Images.Add(ref page, 0, true, "");
					}
				}
				result.TIFCompression = ImgX6.ImgX_TIFCompressionTypes.imgTIFCompressionLZW;
				result.Export.ToFile(m_path, ImgX6.ImgX_FileSaveTypes.imgTIFF, 0, true);
				isAbbrechen = false;
				Close();
			}
			catch (System.Exception ex)
			{
				// On any error the message is shown and the dialog stays open, so another
				// percentage can be tried.
				MessageSingleton.getInstance().ShowErrorBox(ex.Message, "TORDEREL Scan-Modul V.3.2");
			}
		}
	}
}

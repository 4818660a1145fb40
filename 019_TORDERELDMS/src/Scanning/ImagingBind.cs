/*
 * Merging and splitting of receipts for the document tray: Bind appends the pages of one TIFF to
 * another, BindAll appends all files of a list to the first, Unbind writes every page of a TIFF
 * into a file of its own beside it. Pages keep their colour depth (black/white pages stay 1 bit);
 * files are written LZW-compressed through ImgX.
 */
using System.Collections;
using System.IO;
using TORDEREL.IXVORO.Base;

namespace TORDEREL.DMS.Scanning
{
	public partial class Imaging
	{
		/// <summary>
		/// Hängt die Seiten von append an target an.
		/// </summary>
		public void Bind(string target, string append)
		{
			BindAll(new ArrayList(new string[] { target, append }));
		}

		/// <summary>
		/// Hängt alle Dateien der Liste (Pfade) an die erste an.
		/// </summary>
		public void BindAll(ArrayList paths)
		{
			ImgX6.ImgX result = new ImgX6.ImgXClass();
			foreach (string path in paths)
			{
				ImgX6.ImgX datei = new ImgX6.ImgXClass();
				datei.Import.FromFile(path, 0, "");
				for (int i = 0; i < datei.Images.Count; i++)
				{
					ImgX6.ImgX_Image page = datei.Images[i];
					result.Images.Add(ref page, 0, true, "");
				}
			}
			result.TIFCompression = ImgX6.ImgX_TIFCompressionTypes.imgTIFCompressionLZW;
			result.Export.ToFile((string)paths[0], ImgX6.ImgX_FileSaveTypes.imgTIFF, 0, true);
		}

		/// <summary>
		/// Schreibt jede Seite in eine eigene Datei im selben Verzeichnis und gibt deren Pfade zurück.
		/// </summary>
		public ArrayList Unbind(string path)
		{
			ArrayList result = new ArrayList();
			ImgX6.ImgX datei = new ImgX6.ImgXClass();
			datei.Import.FromFile(path, 0, "");
			string dir = Path.GetDirectoryName(path);
			for (int i = 0; i < datei.Images.Count; i++)
			{
				ImgX6.ImgX seite = new ImgX6.ImgXClass();
				ImgX6.ImgX_Image page = datei.Images[i];
				seite.Images.Add(ref page, 0, true, "");
				seite.TIFCompression = ImgX6.ImgX_TIFCompressionTypes.imgTIFCompressionLZW;
				string ziel = Path.Combine(dir, IxvoroBase.getFilenameFromDateTime() + ".tif");
				seite.Export.ToFile(ziel, ImgX6.ImgX_FileSaveTypes.imgTIFF, 0, false);
				result.Add(ziel);
			}
			return result;
		}
	}
}

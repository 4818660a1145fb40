/*
 * ListView item for one thumbnail that carries the file name, a timestamp, a page count and a
 * VerschlagwortungFach indexing object next to the inherited text and image index, and whose Clone
 * builds an independent copy of these.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TORDEREL.DMS.Scanning
{
	/// <summary>
	/// Summary description for ThumbnailIdem.
	/// </summary>
	[ComVisible(false)]
	public class ThumbnailItemWithDdma : ListViewItem, ICloneable
	{
		private VerschlagwortungFach _VerschlFach;
		private string _FileName;
		private DateTime _TimeStamp;
		private int _imageCount;

		public ThumbnailItemWithDdma()
		{
		}
		public ThumbnailItemWithDdma(string itemText, int imageIndex):base(itemText, imageIndex)
		{
		}
		public VerschlagwortungFach IndexingObject 
		{
			get { return _VerschlFach; }
			set { _VerschlFach = value; }
		}
		public string FileName 
		{
			get { return _FileName; }
			set { _FileName = value; }
		}

		/// <summary>
		/// Timestamp zur Identifizierung des Thumbnails
		/// </summary>
		public DateTime TimeStamp
		{
			get {return _TimeStamp;}
			set {_TimeStamp = value;}
		}

		/// <summary>
		/// Anzahl der Bilder im zugehörigen TIFF 
		/// </summary>
		public int ImageCount 
		{
			get {return _imageCount;}
			set { _imageCount = value;}
		}

		/// <summary>
		/// Implementiert Schnittstelle ICloneable. 
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			// From the ListViewItem base, only Text, ImageIndex and StateImageIndex are carried
			// over; subitems, Tag and colours are not.
			ThumbnailItemWithDdma item = new ThumbnailItemWithDdma(Text, ImageIndex);
			// The indexing object is cloned rather than shared, so it must be set beforehand or
			// Clone throws. IndexingExecuted is then copied explicitly, so the copy keeps the
			// source's value whatever VerschlagwortungFach.Clone sets.
			item._VerschlFach = (VerschlagwortungFach)_VerschlFach.Clone();
			item._VerschlFach.IndexingExecuted = _VerschlFach.IndexingExecuted;
			item._FileName = _FileName;
			item._TimeStamp = _TimeStamp;
			item._imageCount =_imageCount;
			item.StateImageIndex = StateImageIndex;
			return item;
		}
	} // End of Class ThumbnailItemWithDdma
}

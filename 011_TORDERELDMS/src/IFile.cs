namespace TORDEREL.DMS
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Representation of a file object in DMS 
	/// </summary>
	[Guid("3ED40881-35FE-4f1a-978D-3C9EF9BADC66")]
	public interface IFile
	{
		/// <summary> Set or gets the complete file path</summary>
		 string Path {set; get;}
		/// <summary>
		///		Sets or gets the list of OCR information about this file
		///		</summary>
		 TORDEREL.DMS.OCR.OCRTagColl OCRTags {set; get;}
		/// <summary>
		///		Clone the object
		///		</summary>
		object Clone();
	}
}

/*
 * Pairs a file path with the OCR tags found in that file; both start empty, and Clone makes a copy
 * whose tag collection is cloned while the path string is shared.
 */
namespace TORDEREL.DMS
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Representation of a file object in DMS 
	/// </summary>

	[Guid("136C73CF-580F-48c2-BCB8-09D7FF25DF68")]
	[ClassInterface(ClassInterfaceType.None)]
	public class OCRFile : IFile, ICloneable
	{
		private string m_strPath = string.Empty;
		private TORDEREL.DMS.OCR.OCRTagColl m_OCRTagColl = new TORDEREL.DMS.OCR.OCRTagColl();
		
		/// <summary>
		///		Default constructor of the IFile object
		///		</summary>

		public OCRFile()
		{
		}

		/// <summary>
		///		Constructor of the File object
		///		</summary>
		///	<param name="Path">The full path to the file</param>
		public OCRFile( string Path ):this()
		{ 
			m_strPath = Path; 
		}

		//copy Ctor
		protected OCRFile (OCRFile other)  
		{
			// Goes through OCRTags.Clone, so the copy gets its own tag list with cloned tags; if
			// OCRTags was set to null this line throws.
			this.OCRTags = (TORDEREL.DMS.OCR.OCRTagColl)other.OCRTags.Clone();
			this.Path = other.m_strPath;
		}

		#region IFile Members
		///<summary>Gets or Set the complete file path</summary>
		public string Path 
		{
			get{return m_strPath;}
			set{m_strPath = value;}
		}

		/// <summary>
		///		Gets or sets the list of OCR information about this file
		///		</summary>
		public TORDEREL.DMS.OCR.OCRTagColl OCRTags 
		{
			get{return m_OCRTagColl;}
			// Stores the given collection by reference, so later changes the caller makes to it
			// show here.
			set{m_OCRTagColl = value;}
		}
		#endregion

		#region ICloneable Members

		/// <summary>
		///		Clone the object
		///		</summary>
		public object Clone()
		{
			return new OCRFile( this );
		}

		#endregion

	}
}

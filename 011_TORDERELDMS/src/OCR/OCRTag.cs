/*
 * Holds one OCR tag as a COM-visible object whose Clone always returns a new OCRTag, so cloned tag
 * collections never share tag instances with their source.
 */
namespace TORDEREL.DMS.OCR
{
	using System;
	using System.Drawing;
	using System.Runtime.InteropServices;

	/// <summary>
	/// 	Represents one OCR information
	///	</summary>

	[Guid("B6B28BFD-7697-40c7-A907-E1517776C11D")]
	[ClassInterface(ClassInterfaceType.None)]
	public class OCRTag: IOCRTag, ICloneable
	{	

		private Point point = new Point();

		/// <summary>Default constructor </summary>

		public OCRTag()
		{
		}

		//copy Ctor
		protected OCRTag (OCRTag other)  
		{
		}

		#region ICloneable Members

		///<summary> Clone the object </summary>

		public object Clone()
		{
			return new OCRTag( this );
		}

		#endregion
	}
}

namespace TORDEREL.DMS.OCR
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// 	Represents one OCR information
	///	</summary>

	[Guid("1FEE7486-1269-428e-B819-1F7613BEB8C5")]
	public interface IOCRTag
	{
		/// <summary> Clone the object </summary>
		object Clone();
	}
}

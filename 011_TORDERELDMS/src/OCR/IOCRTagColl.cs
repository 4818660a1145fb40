namespace TORDEREL.DMS.OCR
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	///		The representation of a collection of OCRTag objects
	///		</summary>
	///	<remarks>This class can be used in COM and C#</remarks>
	[Guid("F3F4861E-C5A5-43a3-91B8-B418F23E823A")]
	public interface IOCRTagColl 
	{
		/// <summary>
		///		The number of elements in the collection
		///		</summary>
		int Count {get;}

		/// <summary>
		///		Indexer of the collection
		///		</summary>
		OCRTag this[int index] {set; get;}

		/// <summary>
		/// Adds another OCRTag object to the collection
		///</summary>
		/// <param name="ocrtag">OCRTag object, which should be added to the collection</param>
		void Add(OCRTag ocrtag);

		/// <summary>
		/// Clone the value of this collection
		/// </summary>
		/// <returns>A copy of this object</returns>
		object Clone();
	}
}

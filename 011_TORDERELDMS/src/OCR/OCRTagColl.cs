/*
 * Keeps an ordered list of OCR tags for one file and exposes it to COM through IOCRTagColl and to
 * C# loops through a nested enumerator that walks the same list. Tags enter through Add or replace
 * an existing slot through the indexer, and the collection has no way to remove them. Clone goes
 * through the protected copy constructor, which clones every tag, so the copy and the source hold
 * no tag objects in common.
 */
namespace TORDEREL.DMS.OCR
{
	using System;
	using System.Runtime.InteropServices;
	using System.Collections;

	/// <summary>
	///		The representation of a collection of OCRTag objects
	///		</summary>
	///	<remarks>This class can be used in COM and C#</remarks>

	[Guid("EE839C26-879E-4208-ABDB-4658557F1F26")]
	[ClassInterface(ClassInterfaceType.None)]
	public class OCRTagColl : IOCRTagColl, IEnumerable, ICloneable
	{
		private System.Collections.ArrayList elements = new System.Collections.ArrayList();

		/// <summary>Default constructor of the OCRTagColl object
		///</summary>
		public OCRTagColl()
		{
		}

		//copy Ctor
		protected OCRTagColl (OCRTagColl other)  
		{
			// Each tag is cloned before Add, so edits to the copy's tags leave the source's tags
			// untouched; a null entry in the source makes the Clone call throw.
			foreach( OCRTag ot in other.elements) 
				this.Add((OCRTag)(ot.Clone()));
		}

		/// <summary>
		/// Reads the owner's list directly rather than a snapshot, so tags added during a loop are
		/// visited and replaced slots show the new object.
		/// </summary>
		public class OCRTagEnumerator : IEnumerator {
			private OCRTagColl t;
			private int position = -1;

			// Constructor
			public OCRTagEnumerator(OCRTagColl t)
			{
				this.t = t;
			}
        
			// Increment position
			public bool MoveNext() {
				// Position starts at -1; with three tags the calls move it to 0, 1 and 2, and the
				// fourth call sees 2 < 2 fail and returns false. On an empty list Count-1 is -1,
				// so the first call returns false.
				if (position < t.elements.Count-1)
				{
					position++;
					return true;
				}
				else
					return false;
			}
        
			// Reset Position
			public void Reset() {
				position = -1;
			}

			// Current returns the current Avariable
			object IEnumerator.Current {
				get {
					// Read before the first MoveNext or after Reset, position is -1 and the list
					// lookup throws.
					return (t.elements[position]);
				}
			}

		}

		#region IOCRTagColl Members

		/// <summary>
		///		The number of elements in the collection
		///		</summary>
		public int Count
		{
			get{return elements.Count;}
		}

		/// <summary>
		///		Override the Enumarator 
		///		</summary>
		IEnumerator IEnumerable.GetEnumerator() 
		{
			return new OCRTagEnumerator(this);
		}

		/// <summary>
		///		Indexer of the collection
		///		</summary>
		public TORDEREL.DMS.OCR.OCRTag this[int index] 
		{
			get 
			{
				if((index >= 0) && (index < elements.Count))
					return (TORDEREL.DMS.OCR.OCRTag)elements[index];
				
				else
					throw new IndexOutOfRangeException();
			}

			set 
			{
				// The setter only replaces an existing slot; an index equal to Count throws
				// instead of appending, so new tags must go through Add.
				if((index < 0) || (index >= elements.Count))
					throw new IndexOutOfRangeException();

				elements[index] = value;
			}
		}

		/// <summary>
		/// Adds another OCRTag object to the collection
		///</summary>
		/// <param name="ocrtag">OCRTag object, which should be added to the collection</param>
		public void Add(TORDEREL.DMS.OCR.OCRTag ocrtag)
		{
			elements.Add(ocrtag);
		}
		#endregion

		#region ICloneable Members

		/// <summary>
		/// Clone the values of this collection
		/// </summary>
		/// <returns>A copy of this object</returns>
		public object Clone()
		{
			return ( new OCRTagColl( this )); 
		}

		#endregion
	}
}

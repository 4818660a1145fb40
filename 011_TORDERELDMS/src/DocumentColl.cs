/*
 * Keeps documents in insertion order for transport, exposed to COM through IDocumentColl and to
 * loops through a nested enumerator over the same list. Add stores the caller's object by
 * reference, so changes made to a document after adding it show through the collection.
 */
namespace TORDEREL.DMS
{
	using System;
	using System.Runtime.InteropServices;
	using System.Collections;

	/// <summary>
	///		Represents a collection of Document objects
	///		</summary>

	[Guid("2D571D7D-B1EE-40d3-94F5-0409F45F7003")]
	[ClassInterface(ClassInterfaceType.None)]
	public class DocumentColl : IDocumentColl, IEnumerable
	{
		private System.Collections.ArrayList elements = new System.Collections.ArrayList();
		
		/// <summary>
		///		Default constructor
		///		</summary>
		public DocumentColl()
		{
		}

		#region IDocumentColl Member

		/// <summary>
		///		Gets the total number of the elements in the collection
		///		</summary>
		public int Count
		{
			get{ return elements.Count;}
		}

		/// <summary>
		///		Override the Enumarator 
		///		</summary>
		IEnumerator IEnumerable.GetEnumerator() 
		{
			return new DocumentEnumerator(this);
		}

		/// <summary>
		///		Indexer of the collection
		///		</summary>
		public Document this[int index]
		{
			get 
			{ 
				if((index >= 0) && (index < elements.Count))
					return (Document)elements[index];
			
				else
					throw new IndexOutOfRangeException();
			}

			set 
			{
				// Only existing slots can be replaced; an index equal to Count throws
				// IndexOutOfRangeException, so growth goes through Add.
				if((index < 0) || (index >= elements.Count))
					throw new IndexOutOfRangeException();

				elements[index] = value;
			}
		}

		/// <summary>
		///		Adds a single Document to the collection
		///		</summary>
		/// <param name="doc">The Document, which should be added</param>
		public void Add ( Document doc )
		{
			 // A null is stored as given and later returned by the indexer as null.
			 elements.Add(doc);
		}

		#endregion

		public class DocumentEnumerator : IEnumerator {
			private DocumentColl t;
			private int position = -1;

			// Constructor
			public DocumentEnumerator(DocumentColl t)
			{
				this.t = t;
			}
        
			// Increment position
			public bool MoveNext() {
				// With two documents MoveNext returns true twice, moving to positions 0 and 1, and
				// false on the third call; an empty list returns false at once.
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
					// Reads the live list, so it throws when read at position -1 before MoveNext,
					// and shows documents replaced through the indexer during a loop.
					return (t.elements[position]);
				}
			}

		}
	}
}

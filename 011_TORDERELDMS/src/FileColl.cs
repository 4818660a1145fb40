/*
 * Keeps the files of a document in insertion order, exposed to COM through IFileColl and to loops
 * through a nested enumerator over the same list. Files come in through Add or AddPath, and Clone
 * builds a new collection through the default constructor and adds a clone of each file, so the
 * copy shares no OCRFile or tag objects with the source.
 */
namespace TORDEREL.DMS
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;

	/// <summary>
	///		Represents a collection of OCRFile objects
	///	</summary>
	[Guid("9A53C34A-A6CD-4587-8617-8134CACC6161")]
	[ClassInterface(ClassInterfaceType.None)]
	public class FileColl : IFileColl, IEnumerable, ICloneable
	{
		private System.Collections.ArrayList elements;
		
		/// <summary>
		/// Default constructor
		///</summary>

		public FileColl()
		{
			elements = new System.Collections.ArrayList();
		}

		//copy Ctor
		protected FileColl (FileColl other)  
		{
		}

		public class FileEnumerator : IEnumerator 
		{
			private FileColl t;
			private int position = -1;

			// Constructor
			public FileEnumerator(FileColl t)
			{
				this.t = t;
			}
        
			// Increment position
			public bool MoveNext() {
				// With one file MoveNext returns true once, moving to position 0, and then false;
				// on an empty list it returns false at once because Count-1 is -1.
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
					// Read before the first MoveNext, position is -1 and the list lookup throws.
					return (t.elements[position]);
				}
			}

		}

	
		#region IFileColl Members

		/// <summary>
		///		Gets the number of elements in the collection
		///	</summary>
		public int Count
		{
			get{return elements.Count; }
		}

		/// <summary>
		///		Implementation of the Enumerator
		///		</summary>
		IEnumerator IEnumerable.GetEnumerator() 
		{
			return new FileEnumerator(this);
		}

		/// <summary>
		///		Indexer of the collection
		///		</summary>
		public OCRFile this[int index] 
		{
			get 
			{
				if((index >= 0) && (index < elements.Count))
					return (OCRFile)elements[index];
				
				else
					throw new IndexOutOfRangeException();
			}

			set 
			{
				// Replacement only: an index equal to Count throws, so new files go through Add or
				// AddPath.
				if((index < 0) || (index >= elements.Count))
					throw new IndexOutOfRangeException();

				elements[index] = value;
			}
		}

		/// <summary>
		/// Add a OCRFile object to the collection
		///</summary>
		public void Add( OCRFile file )
		{
			elements.Add( file ); 
		}
		#endregion

		#region ICloneable Members

		///<summary>
		///		Clone the collection
		///		</summary>
		public object Clone()
		{
			FileColl col = new FileColl(); 
			// The loop casts each entry to OCRFile and calls its Clone, so a null entry stored by
			// Add makes this throw.
			foreach( OCRFile file in elements) 
				col.Add((OCRFile)file.Clone());
			return col;
		}

		#endregion

		#region IFileColl Members

		/// <summary>
		/// Add a new file by its Path
		/// </summary>
		/// <param name="path">Path of the file</param>
		public void AddPath(string path)
		{
			// Wraps the path in a new OCRFile with an empty tag list; the path is stored without
			// any check.
			this.Add( new OCRFile(path) );
		}
		#endregion
	}
}

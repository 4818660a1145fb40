namespace TORDEREL.DMS
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	///		Represents a collection of OCRFile objects
	///	</summary>
	[Guid("93C37D16-7777-4d22-8337-4D11B6AE556F")]
	public interface IFileColl 
	{
		/// <summary>
		///		Gets the number of elements in the collection
		///	</summary>

		int Count {get;}

		/// <summary>
		///		Indexer of the collection
		///		</summary>
		OCRFile this[int index] {set; get;}
	
		/// <summary>
		/// Add a OCRFile object to the collection
		///</summary>

		void Add (OCRFile file);

		///<summary>
		///		Clone the collection
		///		</summary>
		object Clone();

		/// <summary>
		/// Add a new file by its Path
		/// </summary>
		/// <param name="path">Path of the file</param>

		void AddPath(string path);
	}
}

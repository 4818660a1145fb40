namespace TORDEREL.DMS
{
	using System;
	using System.Runtime.InteropServices;
	using System.Collections;

	/// <summary>
	///		Represents a collection of Document objects
	///		</summary>
	[Guid("D15E2EE8-FC64-4e45-94C4-C00D90754146")]
	public interface IDocumentColl : IEnumerable

	{
		//Member
		/// <summary>
		///		Gets the total number of the elements in the collection
		///		</summary>
		int Count {get;}

		/// <summary>
		///		Indexer of the collection
		///		</summary>
		Document this [int index] {set; get;} 

		/// <summary>
		///		Adds a single Document to the collection
		///		</summary>
		/// <param name="doc">The Document, which should be added</param>
		void Add (Document doc);
	}
}

/*
 * Declares the ID, name and Clone shape shared by the index levels; the division, folder and
 * register interfaces declare these same three members each on their own.
 */
namespace TORDEREL.DMS.Index
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	///	The IndexBase object is the base type for all index objects
	/// </summary>

	[Guid("C3CC24F5-B623-4100-90D9-BD42E5959173")]
	public interface IIndexBase
	{
		/// <summary>
		/// Gets or sets the id of the object
		/// </summary>
		int ID 
		{
			set;
			get;
		}

		/// <summary>
		///	Gets or sets the name of the object
		///	</summary>
		string Name 
		{
			set;
			get;
		}

		/// <summary>
		///	Clone the object
		/// </summary>
		object Clone();
	}
}

/*
 * A folder level of the filing location built on IndexBase; the Clone override returns a Folder so
 * Location's copy constructor can cast the result back to Folder.
 */
namespace TORDEREL.DMS.Index
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	///		Representation of a Folder attribute		
	///	</summary>
	
	[Guid("ABA8585F-13D0-4b7d-B92D-532D73D717A1")]
	[ClassInterface(ClassInterfaceType.None)]
	public class Folder : IndexBase, IFolder 
	{
		/// <summary>
		///	Default constructor
		/// </summary>
		public Folder()
		{
		}
	
		//copy Ctor
		protected Folder (Folder other) : base ((IndexBase)other) 
		{
		}
		///<summary> Clone the Folder object</summary>

		public override object Clone()
		{
			return new Folder( this );
		}
	}
}

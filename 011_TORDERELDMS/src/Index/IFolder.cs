/*
 * Contract for the folder level of a location: an ID, a name and Clone, fulfilled by Folder
 * through IndexBase's members and its Clone override.
 */
namespace TORDEREL.DMS.Index
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	///		Representation of a Folder attribute		
	///	</summary>
	[Guid("E97A0E4F-338C-4f60-BF89-68C60B5E07D7")]
	public interface IFolder
	{
		/// <summary>
		///	Clone a Folder object
		/// </summary>
		object Clone();

		///<summary>Gets or sets the ID of a Folder object </summary>

		int ID  
		{
			set;
			get;
		}
		
		/// <summary> Gets or sets the name of a Folder object </summary>
		string Name 
		{
			set;
			get;
		}

	}
}

/*
 * Contract for the register level of a location: ID, name and Clone, fulfilled by Register through
 * IndexBase's members and its Clone override.
 */
namespace TORDEREL.DMS.Index
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Represents a Register attribute
	///</summary>
	
	[Guid("1D6EF809-AE3C-488c-802A-A9036AA1788A")]
	public interface IRegister 
	{
		///<summary>
		///Gets or sets the ID of an register object
		///</summary>
		int ID 
		{
			set;
			get;
		}

		/// <summary>
		///	Gets or sets the name of a register object
		///	</summary>

		string Name 
		{
			set;
			get;
		}

		/// <summary>
		/// Clone the register
		///</summary>

		object Clone();

	}
}

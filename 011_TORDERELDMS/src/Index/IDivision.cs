/*
 * Declares what COM callers see of a division: a read-write ID and name plus Clone; Division meets
 * it through the members inherited from IndexBase and its own Clone override.
 */
namespace TORDEREL.DMS.Index
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	///		Represents a division attribute	
	///	</summary>
	[Guid("A006E41A-AF84-4171-BCB4-79A487C52B20")]
	public interface IDivision 
	{
		///<summary>
		///	Gets or sets the ID of a Division
		///</summary>

		int ID  
		{
			set;
			get;
		}

		/// <summary>
		/// Gets or sets the name of a Division
		/// </summary>

		string Name 
		{
			set;
			get;
		}
		/// <summary>
		///		Clone the division
		///		</summary>
		///	<returns> A copy of the division</returns>

		object Clone();
	}
}

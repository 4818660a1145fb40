/*
 * Contract for a recipient: ID, name, number, external ID and its Division, plus Clone. The
 * Division property is typed as the concrete Division class rather than IDivision, so COM callers
 * must hand in a Division object.
 */
namespace TORDEREL.DMS.Index
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	///	Represents a recipient attribute
	///</summary>

	[Guid("79E8713A-DD53-4595-8DE0-CEC8D0970E0A")]
	public interface IRecipient
	{
		/// <summary>
		/// Gets or sets the division of the Recipient
		/// </summary>

		Division Division
		{
			set;
			get;
		}

		/// <summary>
		///		Gets or sets the number of a recipient 
		///</summary>

		string Number
		{
			set;
			get;
		}

		/// <summary>
		/// 	Gets or sets the name of a Recipient
		///</summary>

		string Name
		{
			set;
			get;
		}
		/// <summary>
		///		Gets or sets the id of a recipient
		///</summary>
		/// 
		int ID  {set; get;}
		/// <summary>
		/// Clone the Recipient
		///</summary>
		object Clone();

		/// <summary>
		/// Gets or sets the Extrene ID of a recipient
		///</summary>
		/// 
		string ExtID  {set; get;}
	}
}

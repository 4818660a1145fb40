/*
 * Contract for a document's filing location as three replaceable parts, recipient, folder and
 * register, plus Clone; Location implements it, and its deep copy expects each part to be the
 * matching concrete class.
 */
namespace TORDEREL.DMS.Index
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	///	Used to define the location in DMS.
	///	It defines the three layers of DMS
	/// </summary>

	[Guid("7E51FB98-39BC-4f44-993D-306E593EDF1D")]
	public interface ILocation 
	{
		///<summary>
		///Gets or sets the reciepient object
		///</summary>

		IRecipient Recipient 
		{
			set;
			get;
		}
		
		/// <summary>
		///	Gets or sets the folder object
		///</summary>

		IFolder Folder 
		{
			set;
			get;
		}
		
		/// <summary>
		///	Gets or sets the register object
		///</summary>

		IRegister Register 
		{
			set;
			get;
		}
		
		/// <summary>
		/// Clone the object 
		/// </summary>

		object Clone();
	}
}

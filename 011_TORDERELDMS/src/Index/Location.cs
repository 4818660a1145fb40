/*
 * Holds the three filing levels of a document, recipient, folder and register, each created empty
 * at construction. Setters swap in the given objects by reference, while Clone builds a deep copy
 * through the protected copy constructor.
 */
namespace TORDEREL.DMS.Index
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	///	Used to define the location in DMS.
	///	It defines the three layers of DMS
	/// </summary>

	[Guid("85AF7640-D62E-49cd-874D-4813BB2C7696")]
	[ClassInterface(ClassInterfaceType.None)]
	public class Location : ILocation, ICloneable
	{
		private IRecipient recipient = new Recipient();
		private IFolder folder = new Folder();
		private IRegister register = new Register();

		/// <summary>
		/// Default constructor 
		/// </summary>
		public Location()
		{
		}

		//copy Ctor 
		protected Location (Location other)  
		{
			// The casts require each part's Clone to return the concrete Folder, Recipient and
			// Register classes; a part set to some other interface implementation makes the cast
			// throw InvalidCastException.
			this.Folder = (Folder) other.Folder.Clone();
			this.Recipient = (Recipient) other.Recipient.Clone();
			this.Register = (Register) other.Register.Clone();
		}

		#region ILocation Members
		///<summary>
		///Gets or sets the reciepient object
		///</summary>

		public IRecipient Recipient 
		{
			set{recipient = value;}
			get{return recipient;}
		}

		/// <summary>
		///	Gets or sets the folder object
		///</summary>

		public IFolder Folder 
		{
			set{folder = value;}
			get{return folder;}
		}

		/// <summary>
		///	Gets or sets the register object
		///</summary>

		public IRegister Register 
		{
			set{register = value;}
			get{return register;}
		}
		#endregion

		#region ICloneable Members

		/// <summary>
		/// Clone the object 
		/// </summary>
		public object Clone()
		{
			return new Location( this );
		}

		#endregion
	}
}

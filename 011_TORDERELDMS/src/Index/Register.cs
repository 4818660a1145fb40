/*
 * A register level of the filing location; ID, Name and copying come from IndexBase, and this
 * class only overrides Clone so that a copy is a Register again and fulfils IRegister.
 */
namespace TORDEREL.DMS.Index
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Represents a Register attribute
	///</summary>
	
	[Guid("C1D79A18-2031-4240-9AA5-F659BD9A9951")]
	[ClassInterface(ClassInterfaceType.None)]
	public class Register : IndexBase , IRegister
	{
		/// <summary>
		/// Default constructor of a register object 
		///</summary>
		public Register()
		{
		}

		//copy Ctor
		protected Register (Register other) : base ((IndexBase)other) 
		{
		}

		/// <summary>
		/// Overwrited clone of IndexBase
		///</summary>
		public override object Clone()
		{
			return new Register( this );
		}
	}
}

/*
 * The division a recipient belongs to, built on IndexBase for its ID and name; Clone returns a
 * Division so Recipient's copy constructor can cast it back.
 */
namespace TORDEREL.DMS.Index
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	///		Represents a division attribute	
	///	</summary>
	[Guid("01AF1C9A-1F29-41ad-B328-D2F98F3C5ADC")]
	[ClassInterface(ClassInterfaceType.None)]
	public class Division : IndexBase, IDivision
	{
		///<summary>	Default constructor </summary>

		public Division()
		{
		}
		//copy Ctor
		protected Division (Division other) : base( (IndexBase)other)
		{
		
		}

		/// <summary> Clone the division </summary>

		public override object Clone()
		{
			return new Division( this );
		}
	}
}

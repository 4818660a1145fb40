/*
 * Describes the recipient level of a filing location: an ID, a name, a number, an external ID and
 * the division it belongs to. It does not derive from IndexBase, so it keeps its own fields, and
 * Clone copies the strings and ID while cloning the Division.
 */
namespace TORDEREL.DMS.Index
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	///	Represents a recipient attribute
	///</summary>

	[Guid("A1B743F2-A205-42a2-B156-8829FCB21A3B")]
	[ClassInterface(ClassInterfaceType.None)]
	public class Recipient : ICloneable, IRecipient
	{
		private int id;
		private Division division = new Division();
		private string number = string.Empty;
		private string name = string.Empty;

		private string extId  = string.Empty;

		/// <summary>
		///	Default constructor 
		///</summary>

		public Recipient()
		{
		}

		//copy Ctor
		protected Recipient (Recipient other)  
		{
			// Reads through the Division property and clones it, so the copy gets its own
			// Division; if Division was set to null this call throws.
			this.division = (Division) other.Division.Clone();
			this.id = other.id;
			this.name = other.name;
			this.number = other.number;
			this.extId = other.extId;
		}
		#region IRecipient Members

		/// <summary>
		/// Gets or sets the division of the Recipient
		/// </summary>

		public Division Division
		{
			get
			{
				return division;
			}
			set
			{
				// Stores the given Division by reference, so two recipients given the same object
				// share it.
				division = value;
			}
		}

		/// <summary>
		///		Gets or sets the number of a recipient 
		///</summary>

		public string Number
		{
			get
			{
				return number;
			}
			set
			{
				number = value;
			}
		}

		/// <summary>
		/// 	Gets or sets the name of a Recipient
		///</summary>

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}
		/// <summary>
		///		Gets or sets the id of a recipient
		///</summary>
		/// 
		public int ID  
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}
		#endregion

		#region ICloneable Members

		/// <summary>
		/// Clone the Recipient
		///</summary>

		public object Clone()
		{
			return new Recipient( this );
		}

		#endregion

		/// <summary>
		/// Declared outside the IRecipient region but still fulfils IRecipient.ExtID, and the copy
		/// constructor carries its value over.
		/// </summary>
		public string ExtID  
		{
			get
			{
				return extId;
			}
			set
			{
				extId = value;
			}
		}
	}
}

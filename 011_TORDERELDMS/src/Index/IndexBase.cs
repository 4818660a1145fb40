/*
 * Gives index objects an integer ID and a name, both copied by the protected copy constructor.
 * Clone is virtual so that Register, Folder and Division can return their own type while reusing
 * this copying through base(other).
 */
namespace TORDEREL.DMS.Index
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	///	The IndexBase object is the base type for all index objects
	/// </summary>
	[Guid("7B9867A0-5B8A-4902-BFF6-84D9CF77AE21")]
	[ClassInterface(ClassInterfaceType.None)]
	public class IndexBase : ICloneable
	{
		///<summary>
		///		The id of an index object
		///</summary>
		protected int id;
		///<summary>
		///		The name of an index object
		///</summary>
		protected string name = string.Empty;
		
		/// <summary>
		///	Default constructor
		/// </summary>
		public IndexBase()
		{
		}

		//copy Ctor
		protected IndexBase (IndexBase other)  
		{
			this.id = other.id;
			this.name = other.name;
		}

		///<summary>
		/// Gets or sets the id of the object
		///</summary>
	 
		public int ID 
		{
			set{id = value;}
			get{return id;}
		}
		
		/// <summary>
		/// Gets or sets the name of the object
		/// </summary>
		///

		public string Name 
		{
			set{name = value;}
			get{return name;}
		}

		/// <summary>
		/// Clone the object
		/// </summary>
		public virtual object Clone()
		{
			// Returns a plain IndexBase, so each subclass overrides this for casts such as those
			// in Location's copy constructor to succeed.
			return new IndexBase( this );
		}
	}
}

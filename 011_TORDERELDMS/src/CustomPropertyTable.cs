/*
 * Stores custom properties as string name/value pairs in a hashtable, so each name holds at most
 * one value and a later SetValue overwrites the earlier one. Reads return null for unknown names,
 * Keys gives a snapshot array of names, and Clone builds an independent table through the
 * protected copy constructor.
 */
namespace TORDEREL.DMS
{
	using System;
	using System.Runtime.InteropServices;
	using System.Collections;

	/// <summary>
	///		This class transports custom properties between the DMSImport software and the plugin.
	/// </summary>

	[Guid("01AD5A54-14E9-434b-B0C2-EB5ECCE89F9F")]
	[ClassInterface(ClassInterfaceType.None)]
	public class CustomPropertyTable : ICustomPropertyTable, ICloneable
	{
		private System.Collections.Hashtable table = new System.Collections.Hashtable();
		/// <summary>
		///		Default constructor 
		/// </summary>
		public CustomPropertyTable()
		{
			
		}
		//copy Ctor
		protected CustomPropertyTable (CustomPropertyTable other)  
		{
			// Hashtable.Clone copies the entries but not the values themselves; since the values
			// are strings, later SetValue calls on either table do not show in the other.
			this.table = (Hashtable)other.table.Clone();
		}

		#region ICustomPropertyTable Members

		/// <summary>
		/// Set a custom property value
		/// </summary>
		/// <param name="key">The name of the custom property</param>
		/// <param name="value">The value of the custom property</param>
		public void SetValue(string key, string value)
		{
			// A null key makes the hashtable throw ArgumentNullException; a null value is stored
			// as given.
			if(table.ContainsKey(key))
				table[key] = value;
			else
				table.Add( key, value );
		}

		/// <summary>
		/// Gets an custom property value
		///</summary>
		/// <param name="key">The name of the custom property</param>
		/// <returns>The value of the custom property </returns>
		public string GetValue( string key )
		{
			// A missing key yields null rather than an exception, so a caller cannot tell a
			// missing property from one set to null.
			return (string)table[key];
		}

		/// <summary>
		/// Clears the CustomProperty.
		/// </summary>
		public void Clear()
		{
			table.Clear();
		}
		#region Properties

		///<summary>
		///	Returns the total number of custom properties
		///</summary>
		public int Count
		{
			get 
			{
				return table.Count;
			}
		}

		/// <summary>
		///		Returns the keys of the CustomProperties
		/// </summary>
		public string[] Keys 
		{
			get
			{
				string[] array = new string[table.Count];

				int pos = 0;
				// The names come out in the hashtable's internal order, not in the order the
				// SetValue calls were made.
				foreach( string key in table.Keys) 
				{
					array.SetValue( key, pos++ ); 
				}
				
				return array;
			}
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Clone the CustomPropertyTable object
		/// </summary>
		/// <returns>Cab be used like a copy ctor</returns>
		public object Clone()
		{
			return new CustomPropertyTable( this );
		}

		
		#endregion  

		#endregion


	}//end of Class CustomPropertyTable
}//end of NameSpace

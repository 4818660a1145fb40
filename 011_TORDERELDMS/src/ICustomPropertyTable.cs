/*
 * Declares the COM-visible contract of the custom property table: set and get string values by
 * name, clear them all, count them, list their names and copy the whole table.
 */
namespace TORDEREL.DMS
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	///		This class transports custom properties between the DMSImport software and the plugin.
	/// </summary>
	[Guid("B24BB955-5F29-4df4-89C6-D8D954C09739")]
	public interface ICustomPropertyTable
	{
		/// <summary>
		/// Set a custom property value
		/// </summary>
		/// <param name="key">The name of the custom property</param>
		/// <param name="value">The value of the custom property</param>
		void SetValue( string key, string value );
		/// <summary>
		/// Gets an custom property value
		///</summary>
		/// <param name="key">The name of the custom property</param>
		/// <returns>The value of the custom property </returns>
		string GetValue( string key );

		/// <summary>
		/// Clears the CustomProperty.
		/// </summary>
		void Clear();
		#region Properties
		///<summary>
		///	Returns the total number of custom properties
		///</summary>
		int Count	{get;}
		/// <summary>
		///		Returns the keys of the CustomProperties
		/// </summary>
		string[] Keys 	{get;}
		#endregion
		/// <summary>
		/// CustomPropertyTable fulfils this with a new table holding the same pairs, so later
		/// changes to either side stay separate.
		/// </summary>
		object Clone(); // Like a copy Constructor
	}//end of Interface ICustomPropertyTable
}//end of NameSpace

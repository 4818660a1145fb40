namespace TORDEREL.DMS
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Represents a Document object for technically transport
	///	</summary>
	[Guid("BC936CE6-353C-4a34-A838-B8B862EE551B")]
	public interface IDocument
	{
		///<summary> Gets or sets the description attribute of a document </summary>
		string Description {set; get; }
		///<summary>Gets or sets the ID of a document</summary>
		int ID {set; get; }
		///<summary> Gets or sets the GUID of a document</summary>
		string GUID {set; get;}
		/// <summary>
		///Gets or sets the index information of a document as a list of Recipient, Folder and Register
		///</summary>
		Index.Location IndexLocation {set; get; }
		/// <summary> Gets or sets the headword attribute of a document</summary>
		string Headwords {set; get; }
		/// <summary>Gets or sets the additional Info attribute of a document</summary>
		string AdditionalInfo {set; get; }
		///<summary>Gets or sets the year attribute of a document</summary>
		int Year {set; get;}
		///<summary>Gets or sets the collection of the documents files</summary>
		TORDEREL.DMS.FileColl Files {set; get; }
		///<summary>Gets or sets the month attribute of a document. This value
		///	is not allowed for the following enum values:<br>
		/// undefined<br>
		/// FirstQuarter<br>
		/// SecondQuarter
		/// ThirdQuarter
		/// FourthQuarter</br></summary>
		///<paramref>Month </paramref>
		///
		TORDEREL.DMS.Document.MonthValues Month {set; get; }

		/// <summary>
		/// Clones teh document object
		/// </summary>
		///<returns>A copy of this object</returns>
		object Clone();
		/// <summary>
		/// Gets or sets the CustomProperties of the document.
		///</summary>
		///<paramref name="CustomProp">CustomProp</paramref>
		CustomPropertyTable CustomProperties {set; get;}
		/// <summary>
		/// Gets or sets the notes attribute of the document.
		///</summary>
		///<paramref name="notes"> notes</paramref>
		string Notes {set; get;}
	}// end of IDocument
}// end of Namespace

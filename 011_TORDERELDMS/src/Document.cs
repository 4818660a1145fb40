/*
 * Carries one document between the import software and a plugin: text fields, a numeric ID and a
 * string GUID, a year and month, a filing location, the attached files, custom properties and
 * notes. Every reference field starts as a new empty object and every string as empty, so a fresh
 * document can be filled in without null checks. Clone works through the protected copy
 * constructor, which copies the scalar values and deep copies the location and file list through
 * their own Clone methods.
 */
namespace TORDEREL.DMS
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Represents a Document object for technically transport
	///	</summary>
	[Guid("F50715CB-DDB0-4cec-ADF6-3AFC767AE92B")]
	[ClassInterface(ClassInterfaceType.None)]
	public class Document : IDocument, ICloneable
	{
		private int _id;
		/// <summary>
		/// Starts at 0; nothing here checks that a year was set or lies in any range.
		/// </summary>
		private int _year;
		/// <summary>
		/// Defaults to 0, which is MonthValues.Undefined, until Month is assigned.
		/// </summary>
		private MonthValues _month;
		private string _description = string.Empty;
		private string _guid = string.Empty;
		private string _headwords = string.Empty;
		private string _additionalInfo = string.Empty;
		private TORDEREL.DMS.Index.Location _indexLocation = new TORDEREL.DMS.Index.Location();
		private FileColl _FileColl = new FileColl();
		private CustomPropertyTable _customPropertyTable = new CustomPropertyTable();
		private string _notes = string.Empty;
		
		/// <summary>
		/// 	The following enum values are not allowed to be used in QuickModes and batch modes:
		///			Undefined, FirstQuarter, SecondQuarter, ThirdQuarter, FourthQuarter
		///		</summary>
		///	
		public enum MonthValues: int
		{
			/// <summary>
			///	Use this value, if no month specification is possible
			///</summary>
			Undefined = 0,
			/// <summary>
			///	Specifies the January
			///</summary>
			January = 1,
			/// <summary>
			///	Specifies the February
			///</summary>
			February = 2,
			/// <summary>
			///	Specifies the March
			///</summary>
			March = 3,
			/// <summary>
			///	Specifies the April
			///</summary>
			April = 4,
			/// <summary>
			///	Specifies the May
			///</summary>
			May = 5,
			/// <summary>
			///	Specifies the June
			///</summary>
			June = 6,
			/// <summary>
			///	Specifies the July
			///</summary>
			July = 7,
			/// <summary>
			///	Specifies the August
			///</summary>
			August = 8,
			/// <summary>
			///	Specifies the September
			///</summary>
			September = 9,
			/// <summary>
			///	Specifies the October
			///</summary>
			October = 10,
			/// <summary>
			///	Specfifies the November
			///</summary>
			November = 11,
			/// <summary>
			///	Specifies the December
			///</summary>
			December = 12,
			/// <summary>
			///	Specifies the first quarter
			///</summary>
			FirstQuarter = 41,
			/// <summary>
			///	Specifies the second quarter
			///</summary>
			SecondQuarter = 42,
			/// <summary>
			///	Specifies the third quarter
			///</summary>
			ThirdQuarter = 43,
			/// <summary>
			///	Specifies the fourth quarter
			///</summary>
			FourthQuarter = 44
		}

		/// <summary>
		/// Constructor of the Document object
		///	</summary>
		public Document()
		{
		}
	
		//copy Ctor
		protected Document (Document other)  
		{
			// Strings are assigned directly; being immutable they need no separate copy.
			this.Description = other.Description;
			this.GUID = other.GUID;
			this.Headwords = other.Headwords;
			this.AdditionalInfo = other.AdditionalInfo;
			this.ID = other.ID;
			this.Month = other.Month;
			this.Year = other.Year;
			this.Notes = other.Notes;
			this.CustomProperties = (CustomPropertyTable)other.CustomProperties.Clone();
			// Cloning the Location cascades into Recipient with its Division, Folder and Register,
			// so the copy's filing data can be edited without touching the source.
			this.IndexLocation = (Index.Location)other.IndexLocation.Clone();
			// FileColl.Clone clones each OCRFile, which in turn clones its tag list, so the copy
			// reaches down to separate tag objects.
			this.Files = (FileColl)other.Files.Clone();
		}

		#region IDocument Member

		///<summary> Gets or sets the description attribute of a document </summary>
		public string Description 
		{
			get{return _description;}
			set{ _description = value;}
		}

		///<summary>Gets or sets the ID of a document</summary>
		public int ID 
		{
			get{ return _id;}
			set{ _id = value;}
		}

		///<summary> Gets or sets the GUID of a document</summary>
		public string GUID 
		{
			get{ return _guid; }
			set{ _guid = value;}
		}

		/// <summary>
		///Gets or sets the index information of a document as a list of Recipient, Folder and Register
		///</summary>
		public Index.Location IndexLocation 
		{
			get{ return _indexLocation; }
			// Assigns by reference; two documents given the same Location share it, and edits
			// through one show in the other.
			set{ _indexLocation = value;}
		}

		/// <summary> Gets or sets the headword attribute of a document</summary>
		public string Headwords 
		{
			get{ return _headwords;}
			set{ _headwords = value;}
		}

		/// <summary>Gets or sets the additional Info attribute of a document</summary>
		public string AdditionalInfo 
		{
			get{ return _additionalInfo; }
			set{ _additionalInfo = value;}
		}

		///<summary>Gets or sets the year attribute of a document</summary>
		public int Year 
		{
			get{ return _year;}
			set {_year = value;}
		}
		
		///<summary>Gets or sets the collection of the documents files</summary>
		public FileColl Files 
		{
			get{return _FileColl; }
			// Assigns by reference, so a FileColl handed to two documents is shared between them.
			set{ _FileColl = value;}
		}
		
		///<summary>Gets or sets the month attribute of a document</summary>
		public TORDEREL.DMS.Document.MonthValues Month 
		{
			get{return _month;}
			// The setter stores any value, including Undefined and the quarter values 41 to 44;
			// any restriction on those must be applied by the caller.
			set{ _month = value;}
		}
	
		#endregion

		#region ICloneable Member

		/// <summary>
		/// Clones teh document object
		/// </summary>
		///<returns>A copy of this object</returns>
		public object Clone()
		{
			return new Document( this );
		}

		/// <summary>
		/// Gets or sets the CustomProperties of the document.
		///</summary>
		public CustomPropertyTable CustomProperties 
		{
			get{return _customPropertyTable;}
			// Assigns by reference, so a table given to several documents is edited through every
			// one of them.
			set{_customPropertyTable = value;}
		}

		#endregion //end of ICloneable Member

		/// <summary>
		/// Gets or sets the notes attribute of the document.
		///</summary>
		public string Notes 
		{
			get{return _notes;}
			set{_notes = value;}
		}

	}// end of Document
}// end of Namespace

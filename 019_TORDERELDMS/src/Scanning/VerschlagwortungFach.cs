/*
 * Holds the indexing fields of one scanned document as string values in the inherited collection,
 * each stored under one of the public key constants below. The constructor seeds every key so that
 * each typed property can cast its indexer result straight to string, while the date and
 * post-inbox properties convert between stored text and DateTime or bool. Attached files, a
 * reference to a backup instance and an indexing flag live in plain fields beside the collection.
 * Clone copies only part of the keys into a freshly seeded instance, and CheckIndexing sets the
 * flag from whether the document date is filled.
 */
using System;
using System.Runtime.InteropServices;

namespace TORDEREL.DMS.Scanning
	{
	/// <summary>
	/// Diese Collection realisiert ein dynamisches Verschlagwortungsfach.
	/// 
	/// WICHTIG: Beschreibung siehe Klasse MyCollection !!
	/// </summary>
	[ComVisible(false)]
	public class VerschlagwortungFach : MyCollection, ICloneable
		{
		#region Felder
		/// <summary>
		/// Keys under which each value is stored in the collection; the constructor, the
		/// properties, Clone and CheckIndexing all look values up by these strings.
		/// </summary>
		public static string BERATER		= "Berater";
		public static string MANDANT		= "Mandant";
		public static string MANDANTNAME	= "Mandantname";
		public static string AUFTRAG		= "Auftrag";
		public static string ISPOSTEINGANG	= "Posteingang";
		public static string BELEGTYP		= "Belegtyp";
		public static string BEZEICHNUNG	= "Bezeichnung";
		public static string BELEGNUMMER	= "BelegNummer";
		public static string BELEGDATUM	= "BelegDatum";
		public static string BRUTTOBETRAG	= "Bruttobetrag";
		public static string WKZ			= "WKZ";
		public static string NOTIZ			= "Notiz";
		public static string REGISTER		= "Register";
		public static string REGISTERID	= "RegisterID";
		public static string INFOS			= "Infos";
		public static string GROESSE		= "Dateigroesse";
		public static string KOMPRESSION	= "Kompression";
		public static string AUFLOESUNG	= "Aufloesung";
		public static string ANZFARBEN		= "AnzFarben";
		public static string ANZSEITEN		= "AnzSeiten";

		/// <summary>
		/// Attached files; starts as an empty FileColl and can be replaced or set to null through
		/// Files.
		/// </summary>
		private IFileColl m_files;
		
		/// <summary>
		/// Backup copy of the indexing; stays null until IndexingBackup is set, and Clone leaves it
		/// null in the copy.
		/// </summary>
		private VerschlagwortungFach m_objVerschlagSicher;

		/// <summary>
		/// Set by IndexingExecuted or recomputed by CheckIndexing from the document date.
		/// </summary>
		private bool m_blnVerschlagwortungDurchgefuehrt;
		#endregion

		#region Konstruktor
		/// <summary>
		/// Erzeugt eine neue Instanz der Verschlagwortung
		/// </summary>
		public VerschlagwortungFach() : base()
			{
			// Every key gets a value here, so later lookups by these keys always find an entry;
			// all start empty except the three defaults below.
			Add(BERATER, "");
			Add(MANDANT, "");
			Add(MANDANTNAME, "");
			Add(AUFTRAG, "");
			Add(BELEGTYP, "");
			// Defaults to "1", so a new instance reports Posteingang as true.
			Add(ISPOSTEINGANG, "1");
			Add(BEZEICHNUNG, "");
			Add(BELEGNUMMER, "");
			// Today's date as a short date string in the current culture, which makes
			// CheckIndexing report true on a fresh instance.
			Add(BELEGDATUM, System.DateTime.Now.ToShortDateString());
			Add(BRUTTOBETRAG, "");
			// Currency defaults to "EUR".
			Add(WKZ, "EUR");
			Add(NOTIZ, "");
			Add(REGISTER, "");
			Add(REGISTERID, "");
			Add(INFOS, "");
			Add(GROESSE, "");
			Add(KOMPRESSION, "");
			Add(AUFLOESUNG, "");
			Add(ANZFARBEN, "");
			Add(ANZSEITEN, "");
			// Each instance starts with its own empty file collection, not indexed and without a
			// backup.
			m_files = new FileColl();
			m_blnVerschlagwortungDurchgefuehrt = false;
			m_objVerschlagSicher = null;
			}
		#endregion

		#region Properties
		/// <summary>
		/// Die Register-ID (logistische ID im DMS)
		/// </summary>
		public string RegisterID
			{
			get	{ return (string) this[VerschlagwortungFach.REGISTERID]; }
			set { this[VerschlagwortungFach.REGISTERID] = value; }
			}

		/// <summary>
		/// Gibt die AuftragsID des aktuellen Vorgangs wieder
		/// </summary>
		public string AuftragsID
			{
			get	{ return (string) this[VerschlagwortungFach.AUFTRAG]; }
			set { this[VerschlagwortungFach.AUFTRAG] = value; }
			}

		/// <summary>
		/// Die ANZAHL der Seiten des Dokumentes
		/// </summary>
		public string Seitenzahl
			{
			get	{ return (string) this[VerschlagwortungFach.ANZSEITEN]; }
			set { this[VerschlagwortungFach.ANZSEITEN] = value; }
			}

		/// <summary>
		/// Die Dateigröße des Dokumentes
		/// </summary>
		public string Groesse
			{
			get	{ return (string) this[VerschlagwortungFach.GROESSE]; }
			set { this[VerschlagwortungFach.GROESSE] = value; }
			}

		/// <summary>
		/// Anzahl Farben
		/// </summary>
		public string AnzFarben
			{
			get { return (string) this[VerschlagwortungFach.ANZFARBEN]; }
			set { this[VerschlagwortungFach.ANZFARBEN] = value; }
			}

		/// <summary>
		/// Die in der Datei verwendete KOMPRESSION
		/// </summary>
		public string Kompression
			{
			get	{ return (string) this[VerschlagwortungFach.KOMPRESSION]; }
			set { this[VerschlagwortungFach.KOMPRESSION] = value; }
			}

		/// <summary>
		/// Die AUFLOESUNG des Dokumentes
		/// </summary>
		public string Aufloesung
 			{
			get { return (string) this[VerschlagwortungFach.AUFLOESUNG]; }
			set { this[VerschlagwortungFach.AUFLOESUNG] = value; }
			}

		/// <summary>
		/// Eine Beschreibung des Registertextes
		/// </summary>
		public string RegisterText
			{
			get { return (string) this[VerschlagwortungFach.REGISTER]; }
			set { this[VerschlagwortungFach.REGISTER] = value; }
			}

		/// <summary>
		/// Gibt die BeraterID des aktuellen Vorgangs wieder
		/// </summary>
		public string Berater
			{
			get { return (string) this[VerschlagwortungFach.BERATER]; }
			set { this[VerschlagwortungFach.BERATER] = value; }
			}

		/// <summary>
		/// Beschreibung über die Verwendung
		/// </summary>
		public string Infos
			{
			get { return (string) this[VerschlagwortungFach.INFOS]; }
			set { this[VerschlagwortungFach.INFOS] = value; }
			}

		/// <summary>
		/// Gibt die MandtantenID des aktuellen Vorgangs wieder
		/// </summary>
		public string Mandant
			{
			get { return (string) this[VerschlagwortungFach.MANDANT]; }
			set { this[VerschlagwortungFach.MANDANT] = value; }
			}

		/// <summary>
		/// Gibt den Mandantennamen des aktuellen Vorgangs wieder
		/// </summary>
		public string MandantName
			{
			get { return (string) this[VerschlagwortungFach.MANDANTNAME]; }
			set { this[VerschlagwortungFach.MANDANTNAME] = value; }
			}

		/// <summary>
		/// Gibt an, ob ein Posteingang vorliegt
		/// </summary>
		public bool Posteingang
			{
			get
				{
				// Only the exact text "0" means false; "1", an empty string or any other text all
				// read as true.
				if (((string)(this[VerschlagwortungFach.ISPOSTEINGANG])).Equals("0"))
					return false;
				return true;
				}
			set
				{
				// Writes back only "0" or "1", the two values the getter distinguishes.
				if (value)
					this[VerschlagwortungFach.ISPOSTEINGANG] = "1";
				else
					this[VerschlagwortungFach.ISPOSTEINGANG] = "0";
				}
			}

		/// <summary>
		/// Gibt die Belegart an
		/// </summary>
		public string Belegtyp
			{
			get { return (string) this[VerschlagwortungFach.BELEGTYP]; }
			set { this[VerschlagwortungFach.BELEGTYP] = value; }
			}
		
		/// <summary>
		/// Gibt die Belegnummer an
		/// </summary>
		public string BelegNummer
			{
			get { return (string) this[VerschlagwortungFach.BELEGNUMMER]; }
			set { this[VerschlagwortungFach.BELEGNUMMER] = value; }
			}

		/// <summary>
		/// Gibt das Belegdatum an
		/// </summary>
		public System.DateTime Belegdatum
			{
			get
				{
				// Parsed with DateTime.Parse, so the stored text must match the current culture's
				// date format, as written by the setter and constructor.
				string strDate = (string) this[VerschlagwortungFach.BELEGDATUM];
				if (null != strDate && !"".Equals(strDate))
					return System.DateTime.Parse(strDate);
				// An empty stored date reads as the current date and time, not as a missing value.
				return System.DateTime.Now;
				}
			set
				{
				// The comparison is between a string and a DateTime, so the value is stored as its
				// short date string, and any time of day is dropped.
				if (!"".Equals(value))
					this[VerschlagwortungFach.BELEGDATUM] = value.ToShortDateString();
				}
			}
				
		/// <summary>
		/// Gibt den Gesamtbetrag des Beleges an
		/// </summary>
		public string BelegBetrag
			{
			get { return (string) this[VerschlagwortungFach.BRUTTOBETRAG]; }
			set { this[VerschlagwortungFach.BRUTTOBETRAG] = value; }
			}

		/// <summary>
		/// Gibt die Belegwährung an
		/// </summary>
		public string BelegWaehrung
			{
			get { return (string) this[VerschlagwortungFach.WKZ]; }
			set { this[VerschlagwortungFach.WKZ] = value; }
			}

		/// <summary>
		/// Gibt die Bezeichnung des dazugehörigen Beleges wieder (z.B. bei Warenkorbbuchung)
		/// </summary>
		public string BelegBezeichnung
			{
			get { return (string) this[VerschlagwortungFach.BEZEICHNUNG]; }
			set { this[VerschlagwortungFach.BEZEICHNUNG] = value; }
			}

		/// <summary>
		/// Gibt die Notiz des dazugehörigen Beleges wieder
		/// </summary>
		public string BelegNotiz
			{
			get { return (string) this[VerschlagwortungFach.NOTIZ]; }
			set { this[VerschlagwortungFach.NOTIZ] = value; }
			}

		/// <summary>
		/// Gibt die dazugehörige FileColl innerhalb der Verschlagwortung wieder
		/// </summary>
		public IFileColl Files
			{
			// Returns the live collection, so changes through it affect this instance directly.
			get { return m_files; }
			set { m_files = value; }
			}

		/// <summary>
		/// Sagt, ob die Indexierung bereits im aktuellen Verschlagwortungsfach
		/// durchgeführt wurde
		/// </summary>
		public bool IndexingExecuted
			{
			get { return m_blnVerschlagwortungDurchgefuehrt; }
			set { m_blnVerschlagwortungDurchgefuehrt = value; }
			}

		/// <summary>
		/// Gibt die gesicherte Indexierung (Backup) des aktuellen Faches wieder
		/// </summary>
		public VerschlagwortungFach IndexingBackup
			{
            // Holds the reference as given; nothing here copies it, so callers must pass a clone
            // if the backup should not change with the original.
            get { return m_objVerschlagSicher; }
            set { m_objVerschlagSicher = value; }
			}
		#endregion

		/// <summary>
		/// Gibt alle Werte des Verschlagwortungsfaches im Textformat wieder
		/// </summary>
		/// <returns>Inhalt der Verschlagwortung</returns>
		public override string ToString()
			{
			// Builds one "label TAB value" line per field, joined with CRLF; MandantName,
			// Posteingang, Infos and the file details are not included.
			string strInfos = "Berater\t" + this.Berater;
			strInfos += "\r\nMandant\t"+ this.Mandant;
			strInfos += "\r\nAuftrag\t"+ this.AuftragsID;
			strInfos += "\r\nBelegtyp\t"+ this.Belegtyp;
			strInfos += "\r\nBelegNummer\t"+ this.BelegNummer;
			strInfos += "\r\nBezeichnung\t"+ this.BelegBezeichnung;
			// Goes through the Belegdatum getter, so the line shows full date and time, and an
			// empty stored date shows the current time.
			strInfos += "\r\nDatum\t"+ (object) this.Belegdatum;
			strInfos += "\r\nBetrag\t"+ this.BelegBetrag;
			strInfos += "\r\nWaehrung\t"+ this.BelegWaehrung;
			strInfos += "\r\nNotiz\t"+ this.BelegNotiz;
			// The register line has two tabs between label and value, unlike the other lines.
			strInfos += "\r\nRegister\t\t" + this.RegisterText;
			return strInfos;
			}

		/// <summary>
		/// Interface-Methode um ein Objekt dieser Klasse klonen zu können
		/// </summary>
		/// <returns>Neues Objekt der Klasse.</returns>
		public object Clone()
            {
			// The copy starts from constructor defaults, so keys not copied below keep those
			// values: Mandantname, Infos and the file details stay empty.
			VerschlagwortungFach verschlagwortungFach = new VerschlagwortungFach();
			// Copies values key by key; the files, the backup and the indexing flag are not
			// copied, so the clone has an empty file collection, no backup and the flag false.
			verschlagwortungFach[BERATER] = this[BERATER];
			verschlagwortungFach[MANDANT] = this[MANDANT];
			verschlagwortungFach[AUFTRAG] = this[AUFTRAG];
			verschlagwortungFach[BELEGTYP] = this[BELEGTYP];
			verschlagwortungFach[ISPOSTEINGANG] = this[ISPOSTEINGANG];
			verschlagwortungFach[BEZEICHNUNG] = this[BEZEICHNUNG];
			verschlagwortungFach[BELEGNUMMER] = this[BELEGNUMMER];
			// The date string is copied as stored, without parsing.
			verschlagwortungFach[BELEGDATUM] = this[BELEGDATUM];
			verschlagwortungFach[BRUTTOBETRAG] = this[BRUTTOBETRAG];
			verschlagwortungFach[WKZ] = this[WKZ];
			verschlagwortungFach[NOTIZ] = this[NOTIZ];
			verschlagwortungFach[REGISTER] = this[REGISTER];
			verschlagwortungFach[REGISTERID] = this[REGISTERID];
			return verschlagwortungFach;
            }
        
		/// <summary>
		/// Einfache Prüfng ob die Indexierung durchgeführt wurde
		/// </summary>
		public void CheckIndexing()
			{
			// A non-empty document date counts as indexed. Because the constructor already fills
			// today's date, this reports true unless the date was cleared to an empty string.
			if (((string)this[BELEGDATUM]).Length != 0)
				{
				m_blnVerschlagwortungDurchgefuehrt = true;
				return;
				}
			// Any empty date resets the flag, even if IndexingExecuted had set it to true before.
			m_blnVerschlagwortungDurchgefuehrt = false;
			}
		}
	}

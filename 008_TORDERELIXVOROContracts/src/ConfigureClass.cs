/*
 * Holds the XML-serializable shapes the tool persists: the settings under the root element
 * Einstellungen, the job list rows, and the cached BeraterMandantenliste and Belegtypliste with
 * their timestamps. XmlSerializer writes public fields only. When reading, it runs the field
 * initializers first, so any element missing from an older file keeps the default shown here.
 * Nodes only names three element keys as string constants.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Windows.Forms;

namespace TORDEREL.IXVORO.Contracts
{   
    [XmlRootAttribute(ElementName = "Einstellungen", 
                      Namespace = "",     // xmlns="" 
                      IsNullable = true)]
    public class EinstellungObject
    {
        public string moveQuellPfad;
        /// <summary>
        /// The default 0 equals Constanten.QUELLFILE_LOESCHEN and 1 equals QUELLFILE_VERSCHIEBEN. A
        /// file without this element deserializes to 0, just as one without iLoeschtage gets 90.
        /// </summary>
        public int iTodoWithQuellPfad = 0;
        public string proxyUser;
        public string proxyKennwort;
        public bool bSicherungLoeschen = false;
        public int iWaitTimeReadOnly = 40;
        public int iWaittimeBelegZugang = 5;
        public int iLoeschtage = 90;
        public bool bScanDokumentenkorb = true;
        public bool bScanDokumentenkorbVerknuepfung = true;
    }

    
    public class Nodes
    {
        public static readonly string Level = "Level";
        public static readonly string ExactLevelMatch = "ExactLevelMatch";
        public static readonly string Writer = "Writer";
    }

    /// <summary>
    /// Every field is an XML attribute, so one row serializes as a single element. The field order
    /// after select follows Constanten.INDEX_BERATER (1) through INDEX_STATUS (8).
    /// </summary>
    [System.Serializable]
    public class ListViewRow
    {
        [XmlAttribute]
        public bool select = false;
        [XmlAttribute]
        public string berater;
        [XmlAttribute]
        public string mandant;
        [XmlAttribute]
        public int jobDetailXml;
        [XmlAttribute]
        public string verzeichnis;
        [XmlAttribute]
        public string kategorie;
        [XmlAttribute]
        public string auftrag;
        [XmlAttribute]        
        public int jobxml;
        [XmlAttribute]
        public string status;
    }

    [XmlRootAttribute(ElementName = "ListViewObject", 
                      Namespace = "",     // xmlns="" 
                      IsNullable = false)]    
    public class ListViewObject
    {
        /// <summary>
        /// DataType date writes only the calendar day, so the time of day is lost when the object
        /// is saved and reloaded.
        /// </summary>
        [XmlAttribute(DataType = "date")]
        public DateTime DateTimeValue;
        public long anzDateien = 0;
        /// <summary>
        /// The default column 2 is the value of Constanten.INDEX_MANDANT.
        /// </summary>
        public int sortColumn = 2;
        public SortOrder order = SortOrder.Ascending;
        /// <summary>
        /// Only ListViewRow items are declared for the ArrayList; serializing any other item type
        /// makes XmlSerializer throw InvalidOperationException. The wrapper element and each item
        /// element are both named AuftragsListe.
        /// </summary>
        [XmlArrayItem("AuftragsListe", typeof(ListViewRow))]
        [XmlArray("AuftragsListe")]
        public ArrayList AuftragsListe = new ArrayList();        
    }

    [XmlRootAttribute(ElementName = "ListViewObject2", 
                      Namespace = "",     // xmlns="" 
                      IsNullable = false)]    
    public class ListViewObject2
    {
        [XmlAttribute(DataType = "date")]
        public DateTime DateTimeValue;
        public string sm;
        /// <summary>
        /// Items are TOBelegMandant objects, each written as an AuftragsListe element inside
        /// BeraterMandantenliste; items of any other type fail to serialize.
        /// </summary>
        [XmlArrayItem("AuftragsListe", typeof(TOBelegMandant))]
        [XmlArray("BeraterMandantenliste")]
        public ArrayList BeraterMandantenliste = new ArrayList();
    }
    
    [XmlRootAttribute(ElementName = "ListViewObject3", 
                      Namespace = "",     // xmlns="" 
                      IsNullable = false)]    
    public class ListViewObject3
    {
        /// <summary>
        /// Set to the construction time; loading a file overwrites it with the stored day at
        /// midnight.
        /// </summary>
        [XmlAttribute(DataType = "date")]
        public DateTime DateTimeValue = DateTime.Now;
        [XmlArrayItem("Belegtypliste", typeof(TOBelegtyp))]
        [XmlArray("Belegtypliste")]
        public ArrayList Belegtypliste = new ArrayList();
    }
    
    [XmlRootAttribute(ElementName = "ListViewObject3", 
                      Namespace = "",     // xmlns="" 
                      IsNullable = false)]    
    public class ListViewObject4
    {
        [XmlAttribute(DataType = "date")]
        public DateTime DateTimeValue = DateTime.Now;
        public string HashValueBelegtypen;
        public string StatusImportAuftrag;
        public int LastTransferFileCounter;
        public string LastTransferAuftragsGuid;
    }
}

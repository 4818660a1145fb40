/*
 * XML record rooted at Protokoll, holding a date-only attribute, advisor, client and job ID, and
 * string entries under Eintraege/Eintrag.
 */
using System;
using System.Xml.Serialization;
using System.Collections;

namespace TORDEREL.IXVORO
{
	[XmlRoot("Protokoll", Namespace="", IsNullable=false)]
	public class ProtokollObject
	{
		[XmlAttribute(DataType="date")]
		public DateTime DateTimeValue;

		public string Berater;
		public string Mandant;
		public string AuftragID;

		[XmlArray("Eintraege"), XmlArrayItem("Eintrag",(typeof(string)))]
		public ArrayList Eintraege = new ArrayList();		
		
		public ProtokollObject()
		{

		}
	}
}

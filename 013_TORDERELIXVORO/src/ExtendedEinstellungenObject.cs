/*
 * XML settings root ExtendedEinstellungen with a text field defaulting to "500000" and a flag
 * defaulting to false.
 */
using System;
using System.Xml.Serialization;

namespace TORDEREL.IXVORO
{
    [XmlRoot("ExtendedEinstellungen", Namespace = "", IsNullable = true)]
    public class ExtendedEinstellungenObject
    {
        public String dateiUeberWachungsgroesse = "500000";
        public bool RASigPruefERechActive = false;
    }
}

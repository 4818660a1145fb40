/*
 * The last entry of the send-folder dialog (BeraterMandantBearbeiten), kept in
 * <LogDir>BerMdtVerz.xml.
 */
using System;
using System.Xml.Serialization;

namespace TORDEREL.IXVORO.UPLOAD
{
    [XmlRoot("AuftragsListe", Namespace = "", IsNullable = false)]
    public class AuftragsListeObject
    {
        public string Berater;
        public string Mandant;
        public string Verzeichnis;
        public string Kategorie;
        public string AuftragsID;
    }
}

/*
 * Holds proxy user, password, domain and port as strings, serialized under a ProxyEinstellungen
 * XML root; every field starts null.
 */
using System;
using System.Xml.Serialization;

namespace TORDEREL.IXVORO
{
    [XmlRoot("ProxyEinstellungen", Namespace = "", IsNullable = true)]
    public class ProxyEinstellungenObject
    {
        public String proxyUser = null;
        public String proxyKennwort = null;
        public String proxyDomain = null;
        public String proxyPort = null;
    }
}

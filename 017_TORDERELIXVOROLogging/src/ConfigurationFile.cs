/*
 * Loads an XML file and hands out ConfigurationNode wrappers for XPath lookups in it.
 */
namespace TORDEREL.IXVORO.Logging
{
    using System.Xml;

    public class ConfigurationFile
    {
        private XmlDocument doc = new XmlDocument();

        public ConfigurationFile(string filename)
        {
            // External resources such as DTDs are not fetched while loading.
            this.doc.XmlResolver = null;
            this.doc.Load(filename);
        }

        public ConfigurationNode SelectNode(string xpath)
        {
            return new ConfigurationNode(this.doc, xpath);
        }
    }
}

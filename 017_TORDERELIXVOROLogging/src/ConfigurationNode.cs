/*
 * Wraps one XML node found by XPath and reads its text or attributes. When the node or attribute
 * is absent, it returns null or a caller-supplied default.
 */
namespace TORDEREL.IXVORO.Logging
{
    using System.Xml;

    public class ConfigurationNode
    {
        private XmlNode node;

        /// <summary>
        /// The field stays null when the XPath matches nothing; IsValid reports this, and the read
        /// methods then return null.
        /// </summary>
        protected internal ConfigurationNode(XmlDocument doc, string xpath)
        {
            this.node = doc.SelectSingleNode(xpath);
        }

        protected internal ConfigurationNode(XmlNode node, string xpath)
        {
            this.node = node.SelectSingleNode(xpath);
        }

        public bool IsValid
        {
            get
            {
                return (this.node != null);
            }
        }

        /// <summary>
        /// Requires a valid node, since the search starts from the wrapped node.
        /// </summary>
        public ConfigurationNode SelectChild(string xpath)
        {
            return new ConfigurationNode(this.node, xpath);
        }

        public string ReadValue()
        {
            if (this.node != null)
            {
                // InnerText joins the text of all descendants, so for a node with child elements
                // this is their concatenated text.
                return this.node.InnerText;
            }
            return null;
        }

        public string ReadValue(string defaultValue)
        {
            string val = this.ReadValue();
            if (val != null)
            {
                return val;
            }
            return defaultValue;
        }

        public string ReadAttribute(string name)
        {
            if (this.node != null)
            {
                XmlAttribute attr = this.node.Attributes[name];
                if (attr != null)
                {
                    return attr.Value;
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// The default applies both to a missing node and to a missing attribute; an empty
        /// attribute value is returned as is.
        /// </summary>
        public string ReadAttribute(string name, string defaultValue)
        {
            string val = this.ReadAttribute(name);
            if (val != null)
            {
                return val;
            }
            return defaultValue;
        }
    }
}

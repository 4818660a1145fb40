/*
 * Static helpers that read single string values from XML, either by XPath or by element and
 * attribute name. Every helper turns any exception into the MESSAGE_ERROR string and writes the
 * exception text to the console, so callers must compare the result against that constant rather
 * than catch. When an XPath matches nothing, the result is null. When it matches several nodes,
 * the last match wins.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.IO;

/// <summary>
/// Sample Class to manage XMLs
/// </summary>
namespace ThumbGenerator
{
	public class XmlManager
	{
		/// <summary>
		/// Returned by every helper when an exception is caught, so a real XML value equal to
		/// "XmlError" cannot be told apart from a failure.
		/// </summary>
		public const string MESSAGE_ERROR   = "XmlError";
		public const string MESSAGE_SUCCESS = "XmlSuccess";
	
		/// <summary>
		/// Constructor
		/// </summary>
		public XmlManager()
		{
		}
		/// <summary>
		/// Retrieves a value for a path
		/// </summary>
		/// <param name="xPathNavigator">The navigator to search in</param>
		/// <param name="XPath">The xpath to look for value to be retrieved</param>
		/// <returns>string</returns>
		public static string GetValueFromXPath(XPathNavigator xPathNavigator, string XPath)
		{
			// Remains null when the XPath selects no nodes.
			string Result = null;
			try
			{					
				XPathNodeIterator xPathIterator = xPathNavigator.Select(XPath);				
				// Each match overwrites Result, so with three matching elements the value of the
				// third is returned.
				while (xPathIterator.MoveNext()) 
				{						
					XPathNavigator nav2 = xPathIterator.Current.Clone();				
					// For an element whose first child is a text node, this gives that text.
					// Without children, MoveToFirstChild returns false and the navigator stays
					// put, so Value is the node's own string value.
					nav2.MoveToFirstChild();
					Result = nav2.Value;
				}
			}
			catch(Exception ex)
			{
				// This also covers an invalid XPath expression or a null navigator.
				Result = MESSAGE_ERROR;
				Console.WriteLine(ex.Message);
			}
			return Result;		
		}
		
		/// <summary>
		/// Retrieves an Attribute from a ElementName
		/// </summary>
		/// <param name="configFileName">The xml file</param>
		/// <param name="elementName">Element to retrieve the attribute</param>
		/// <param name="attributeName">Attribute name</param>
		/// <returns>string</returns>
		public static string GetAttributeFromTagName(string configFileName, string elementName, string attributeName)
		{
			string Result = null;
			try
			{					
				using XmlTextReader reader    = new XmlTextReader(configFileName);
				// With no resolver, external resources referenced by the file are not loaded.
				reader.XmlResolver = null;
				XmlDocument  document  = new XmlDocument();
			
				document.Load(reader);
				reader.Close();
				XmlNodeList  configList = document.GetElementsByTagName(elementName);
			
				// Only the first element with that tag name anywhere in the document is used. A
				// missing element or attribute throws NullReferenceException, which the catch
				// turns into MESSAGE_ERROR.
				Result = configList.Item(0).Attributes.GetNamedItem(attributeName).Value;
			}
			catch(Exception ex)
			{
				Result = MESSAGE_ERROR;
				Console.WriteLine(ex.Message);
			}			
			return Result;
		}
        /// <summary>
        /// get value form xml file;
        /// </summary>
        public static string GetValueFromXPath(string XmlFileName, string XPath)
        {
            string Result = null;
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                // DTDs are parsed, but because the resolver is null, external DTDs and entities
                // are not fetched.
                settings.DtdProcessing = DtdProcessing.Parse;
                settings.XmlResolver = null;
                XPathDocument   xPathDoc;
                // The reader is disposed before the query runs; XPathDocument keeps the whole file
                // in memory, so the navigator does not need the file afterwards.
                using (XmlReader reader = XmlReader.Create(XmlFileName, settings))
                {
                    xPathDoc = new XPathDocument(reader);
                }
                XPathNavigator  xPathNavigator = xPathDoc.CreateNavigator(); 
                XPathNodeIterator xPathIterator = xPathNavigator.Select(XPath);               
 
                while (xPathIterator.MoveNext()) 
                {						
                    XPathNavigator nav2 = xPathIterator.Current.Clone();				
                    nav2.MoveToFirstChild();
                    Result = nav2.Value;
                }
            }
            catch(Exception ex)
            {
                Result = MESSAGE_ERROR;
                Console.WriteLine(ex.Message);
            }
            return Result;		
        }

        public static string GetXPathAttributeValue(XPathNavigator xPathNavigator, string XPath, string Attribute)
        {
            string Result = null;
            try
            {					
                XPathNodeIterator xPathIterator = xPathNavigator.Select(XPath);				
                while (xPathIterator.MoveNext()) 
                {						
                    XPathNavigator nav2 = xPathIterator.Current.Clone();				
                    // Looks for the attribute with no namespace first, then in the element's own
                    // namespace. If the attribute is absent, MoveToAttribute returns false and the
                    // navigator stays on the element, so Result becomes the element's string value.
                    if (!nav2.MoveToAttribute(Attribute, string.Empty))
                        nav2.MoveToAttribute(Attribute, nav2.NamespaceURI);
                    Result = nav2.Value;
                }
            }
            catch(Exception ex)
            {
                Result = MESSAGE_ERROR;
                Console.WriteLine(ex.Message);
            }
            return Result;		
        }


	}
}

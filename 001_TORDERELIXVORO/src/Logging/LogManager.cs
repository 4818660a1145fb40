/*
 * Loads an XML logging configuration once from the current working directory into a cached
 * document, and hands out one logger per domain name. Each logger is created on first request and
 * the same object is returned afterwards. Configuration values are looked up by domain: the
 * matching Domain element is found, or the default domain's element if there is none, and the
 * setting is searched from there upwards through its ancestors. All state is static and set up by
 * the static constructor, so the file is read only once per process and later edits take effect
 * only after a restart.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using Microsoft.Win32;

namespace TORDEREL.IXVORO.Logging
{
	/// <summary>
	///  Die Klasse zum Initialisieren des Loggingsystems.
	///  Die Klasse kann entweder direkt und aus einer von ILogger abgeleiteten Klasse
	///  (in der Regel via Klasse 'Log') aufgerufen werden.
	/// </summary>
	public class LogManager
	{
		private LogManager() {}

		/// <summary>
		/// Runs once before the class is first used. Any failure here is swallowed. If the file is
		/// missing, Load throws after the cache was assigned, so the cache stays an empty document
		/// and every later lookup returns an empty string.
		/// </summary>
		static LogManager()
		{
			try
			{
				// HashTables initialisieren
				m_hashDebugWriters		= new Hashtable();
				m_hashFileWriters		= new Hashtable();
				m_hashEventLogWriters	= new Hashtable();

				// Config-Datei in root-Verzeichnis der Application suchen
				string sTest = Path.Combine ( Directory.GetCurrentDirectory(), ConfigFileName );
				// ConfigFile reports the path only when the file exists; the load below still
				// tries the combined path either way.
				if ( File.Exists ( sTest ))
				{
					m_sConfigFile = sTest;
				}

				// Config im Cache laden
				m_XmlConfigCache = new XmlDocument();
				m_XmlConfigCache.Load ( sTest );

			}
			catch ( Exception /* exc */ )
			{
				// Dann eben nicht!
			}
		}

		#region external parameters, properties
		// Den aktuellen Config-Datei Pfad holen
		public static string ConfigFile
		{
			// Returns an empty string rather than null when no config file was found at startup.
			get 
			{
				if ( m_sConfigFile != null )
				{
					return m_sConfigFile;
				}
				return "";
			}
		}
		#endregion // Eigenschaften


		#region main functions

		public static ILogger GetLogger()
		{
			return GetLogger ( DefaultDomain );
		}

		/// <summary>
		/// Writers are cached by domain name, so repeated calls with "TORDEREL.IXVORO.Upload" return
		/// the same FileWriter instance.
		/// </summary>
		public static ILogger GetLogger ( string sDomain )
		{
			GenericWriter	theWriter	= null;

			// prüfe, ob der Logger für diese Domain schon erzeugt wurde
			if ( m_hashFileWriters.ContainsKey ( sDomain ) )
			{
				theWriter	= m_hashFileWriters[ sDomain ] as GenericWriter;
			}
			else
			{
				// neuen Logger anlegen und in HashTable aufnehmen
				theWriter		= new FileWriter ( sDomain );
				m_hashFileWriters.Add ( sDomain, theWriter );
			}

			return theWriter;
		}
		#endregion // main functions
		// search the node upwards from the given node. if found, then return that node as XmlNode
		private static XmlNode SelectNodeRecursive ( XmlNode node, string sConfigNodeName )
		{
			// The ".//" prefix makes the query match the name at any depth below the Domain
			// element, not only as a direct child.
			if ( !sConfigNodeName.StartsWith ( ".//" ) )
			{
				sConfigNodeName = ".//" + sConfigNodeName;
			}

			// Each step to a parent widens the search. A setting inside the Domain element is
			// found before anything outside it. Once the search widens, only direct children of
			// that ancestor are matched. The loop ends after the document node,
			// whose ParentNode is null.
			for ( XmlNode theNode = node; theNode != null; theNode = theNode.ParentNode )
			{
				string sQuery = ( theNode == node ) ? sConfigNodeName : sConfigNodeName.Substring ( 3 );
				XmlNode theChildNode = theNode.SelectSingleNode ( sQuery );
				if ( theChildNode != null )
				{
					return theChildNode;
				}
			}
			return null;
		}

		internal static string GetConfigNodeValue ( string sDomain, string sConfigNodeName )
		{
			// sDomain sits inside single quotes in the XPath, so this is an exact, case-sensitive
			// match on the Name attribute.
			XmlNode node = m_XmlConfigCache.SelectSingleNode ( "//Domain[@Name='" + sDomain + "']" );
			if ( node == null )
			{
				// Wenn keine spezifische Konfiguration für Domain gefunden wird 
				// wird vom allgemeinen TORDEREL IXVORO Upload Konfiguration genutzt
				node = m_XmlConfigCache.SelectSingleNode ( "//Domain[@Name='TORDEREL.IXVORO.Upload']" );
			}


			// If neither the domain nor the default domain exists, or the setting is absent, the
			// caller gets an empty string, never null.
			if ( node != null )
			{
				XmlNode theChildNode = SelectNodeRecursive ( node, sConfigNodeName );

				if ( theChildNode != null )
				{
					// Trim removes surrounding whitespace and line breaks, so indentation in the
					// XML doesn't leak into values.
					return theChildNode.InnerText.Trim();
				}
			}

			return "";
		}


		/// <summary>
		/// Name der Konfigurationsdatei.
		/// </summary>
		private const string	ConfigFileName	= "TORDEREL.IXVORO.Log.xml";
		/// <summary>
		/// Die Application Domain, aus der heraus das Logging aufgerufen wird
		/// </summary>
		private const string	DefaultDomain	= "TORDEREL.IXVORO.Upload";
		private static string m_sConfigFile;

		private static XmlDocument	m_XmlConfigCache;

		private static Hashtable	m_hashDebugWriters;
		private static Hashtable	m_hashFileWriters;
		private static Hashtable	m_hashEventLogWriters;
	}
}

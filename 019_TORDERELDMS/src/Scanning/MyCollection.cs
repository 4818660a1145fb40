/*
 * Base of VerschlagwortungFach: the indexing fields of one document as string values under string
 * keys, in the order they were added. WriteFile stores them beside a receipt as <file>.idt (XML),
 * ReadFile loads such a file back and marks the indexing as done; a missing .idt leaves the values
 * as they are.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Xml;

namespace TORDEREL.DMS.Scanning
{
	/// <summary>
	/// Schlüssel/Wert-Sammlung der Verschlagwortung, speicherbar als &lt;Datei&gt;.idt.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class MyCollection
	{
		private readonly OrderedDictionary m_values = new OrderedDictionary();

		public MyCollection()
		{
		}

		public void Add(string key, object value)
		{
			m_values[key] = value;
		}

		public object this[string key]
		{
			get { return m_values[key]; }
			set { m_values[key] = value; }
		}

		/// <summary>
		/// Schreibt alle Werte nach tifPath + ".idt".
		/// </summary>
		public void WriteFile(string tifPath)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("Verschlagwortung");
			doc.AppendChild(root);
			foreach (System.Collections.DictionaryEntry entry in m_values)
			{
				XmlElement e = doc.CreateElement("Feld");
				e.SetAttribute("Name", (string)entry.Key);
				string value = Convert.ToString(entry.Value);
				if (value.Length > 0)
					e.InnerText = value;
				root.AppendChild(e);
			}
			doc.Save(tifPath + ".idt");
		}

		/// <summary>
		/// Liest die Werte aus tifPath + ".idt", sofern die Datei existiert.
		/// </summary>
		public void ReadFile(string tifPath)
		{
			if (!File.Exists(tifPath + ".idt"))
				return;
			XmlDocument doc = new XmlDocument();
			doc.Load(tifPath + ".idt");
			foreach (XmlElement e in doc.DocumentElement.SelectNodes("Feld"))
				m_values[e.GetAttribute("Name")] = e.InnerText;
			// a stored indexing counts as done (the tray keeps it in a multiple selection)
			VerschlagwortungFach fach = this as VerschlagwortungFach;
			if (fach != null)
				fach.CheckIndexing();
		}
	}
}

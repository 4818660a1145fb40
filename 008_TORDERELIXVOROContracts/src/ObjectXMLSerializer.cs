/*
 * Saves an object as XML document and loads it back into an object of the template's type.
 * Load throws when the file is missing or not a document of that type; callers check or catch.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace TORDEREL.IXVORO.Contracts
{
	/// <summary>
	/// XML-Serialisierung der Einstellungs- und Listenobjekte.
	/// </summary>
	public class ObjectXMLSerializer
	{
		private ObjectXMLSerializer()
		{
		}

		public static object Load(object template, string path)
		{
			XmlSerializer serializer = new XmlSerializer(template.GetType());
			using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
			{
				return serializer.Deserialize(fs);
			}
		}

		public static void Save(object o, string path)
		{
			XmlSerializer serializer = new XmlSerializer(o.GetType());
			using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
			{
				serializer.Serialize(fs, o);
			}
		}
	}
}

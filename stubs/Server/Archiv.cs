/*
 * Stand-in server (not part of the product): the archive's data. The data folder holds plain XML
 * files in the wire shape of the SOAP types (elements named as the proxy's fields); each file is
 * read anew on every request, so a test may change its copy while the server runs:
 *   mandanten.xml       <TOBelegMandant> records; bnr/mnr are the Berater/Mandant numbers
 *   belegtypen.xml      <TOBelegtyp> records, each tied to a client by belegMdtId
 *   ablagestruktur.xml  <Mandant belegMdtId="..."> holding <TOWSAblagestruktur> trees
 *   belege.xml          <TOWSBeleg> records, each tied to a client by belegMdtId
 *   dllversionen.txt    lines "<dll name>=<version>"
 * The store folder receives the uploads (<nnnn>_<file> plus <nnnn>_<file>.fields.txt, lines
 * "NAME=value" with \\, \r, \n escaped; the names starting with "_" are added by the server) and
 * belege.xml for the records sent by setBeleg.
 */
namespace TORDEREL.IXVORO.StandInServer
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Xml.Linq;

    class Archiv
    {
        internal readonly string DataDir;
        internal readonly string StoreDir;
        private int seq;

        internal Archiv(string dataDir, string storeDir)
        {
            DataDir = dataDir;
            StoreDir = storeDir;
            seq = Directory.GetFiles(storeDir, "*.fields.txt").Length;
        }

        internal IEnumerable<XElement> Records(string file, string name)
        {
            string path = Path.Combine(DataDir, file);
            return File.Exists(path) ? XDocument.Load(path).Descendants(name).ToList() : new List<XElement>();
        }

        internal IEnumerable<XElement> Mandanten()
        {
            return Records("mandanten.xml", "TOBelegMandant");
        }

        /// <summary>The client record of this Berater/Mandant pair, or null.</summary>
        internal XElement FindMandant(string berater, string mandant)
        {
            return Mandanten().FirstOrDefault(m => SameNumber((string)m.Element("bnr"), berater) && SameNumber((string)m.Element("mnr"), mandant));
        }

        internal static long MdtId(XElement mandant)
        {
            return (long)mandant.Element("belegMdtId");
        }

        internal IEnumerable<XElement> Belegtypen(long mdtId)
        {
            return Records("belegtypen.xml", "TOBelegtyp").Where(t => (long)t.Element("belegMdtId") == mdtId).ToList();
        }

        internal IEnumerable<XElement> Ablagestruktur(long mdtId)
        {
            return Records("ablagestruktur.xml", "Mandant").Where(m => (long)m.Attribute("belegMdtId") == mdtId)
                .SelectMany(m => m.Elements("TOWSAblagestruktur")).ToList();
        }

        /// <summary>The client's receipts: those of belege.xml, replaced by guid by those setBeleg stored.</summary>
        internal List<XElement> Belege(long mdtId)
        {
            Dictionary<string, XElement> byGuid = new Dictionary<string, XElement>();
            foreach (string dir in new[] { DataDir, StoreDir })
            {
                string path = Path.Combine(dir, "belege.xml");
                if (File.Exists(path))
                    foreach (XElement b in XDocument.Load(path).Descendants("TOWSBeleg").Where(b => (long)b.Element("belegMdtId") == mdtId))
                        byGuid[(string)b.Element("guid") ?? ""] = b;
            }
            return byGuid.Values.ToList();
        }

        internal void SaveBelege(long mdtId, IEnumerable<XElement> belege)
        {
            lock (this)
            {
                string path = Path.Combine(StoreDir, "belege.xml");
                XDocument doc = File.Exists(path) ? XDocument.Load(path) : new XDocument(new XElement("Belege"));
                foreach (XElement b in belege)
                {
                    XElement copy = new XElement(b);
                    copy.SetElementValue("belegMdtId", mdtId);
                    doc.Root.Elements("TOWSBeleg").Where(o => (long)o.Element("belegMdtId") == mdtId && (string)o.Element("guid") == (string)copy.Element("guid")).Remove();
                    doc.Root.Add(copy);
                }
                doc.Save(path);
            }
        }

        internal Dictionary<string, string> DllVersionen()
        {
            Dictionary<string, string> result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string path = Path.Combine(DataDir, "dllversionen.txt");
            if (File.Exists(path))
                foreach (string line in File.ReadAllLines(path))
                    if (line.Contains("="))
                        result[line.Substring(0, line.IndexOf('=')).Trim()] = line.Substring(line.IndexOf('=') + 1).Trim();
            return result;
        }

        /// <summary>Stores one upload: the file (if any) and its fields; returns the stored file name.</summary>
        internal string SaveUpload(string fileName, byte[] content, IList<KeyValuePair<string, string>> fields)
        {
            string name = Interlocked.Increment(ref seq).ToString("D4") + "_" + SafeName(fileName ?? "ohne_datei");
            if (content != null)
                File.WriteAllBytes(Path.Combine(StoreDir, name), content);
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> f in fields)
                sb.Append(f.Key).Append('=').Append(Escape(f.Value)).Append('\n');
            File.WriteAllText(Path.Combine(StoreDir, name + ".fields.txt"), sb.ToString(), new UTF8Encoding(false));
            return name;
        }

        /// <summary>The fields of every stored upload, in the order received.</summary>
        internal List<Dictionary<string, string>> Uploads()
        {
            List<Dictionary<string, string>> result = new List<Dictionary<string, string>>();
            foreach (string path in Directory.GetFiles(StoreDir, "*.fields.txt").OrderBy(p => p, StringComparer.Ordinal))
            {
                Dictionary<string, string> fields = new Dictionary<string, string>();
                foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                    if (line.Contains("="))
                        fields[line.Substring(0, line.IndexOf('='))] = Unescape(line.Substring(line.IndexOf('=') + 1));
                result.Add(fields);
            }
            return result;
        }

        internal static bool SameNumber(string a, string b)
        {
            long la, lb;
            if (long.TryParse(a, out la) && long.TryParse(b, out lb))
                return la == lb;
            return string.Equals((a ?? "").Trim(), (b ?? "").Trim());
        }

        private static string SafeName(string fileName)
        {
            // Clients may send a full Windows path as the part's file name.
            string name = fileName.Substring(Math.Max(fileName.LastIndexOf('\\'), fileName.LastIndexOf('/')) + 1);
            foreach (char c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            return name.Length == 0 ? "ohne_name" : name;
        }

        private static string Escape(string v)
        {
            return (v ?? "").Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        private static string Unescape(string v)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < v.Length; i++)
            {
                if (v[i] == '\\' && i + 1 < v.Length)
                {
                    char c = v[++i];
                    sb.Append(c == 'r' ? '\r' : c == 'n' ? '\n' : c);
                }
                else
                    sb.Append(v[i]);
            }
            return sb.ToString();
        }
    }
}

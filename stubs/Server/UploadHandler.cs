/*
 * Stand-in server (not part of the product): the upload servlet. It reads the multipart/form-data
 * POST that HttpTransfer sends (text fields in the request's charset, else code page 1252; one file
 * part under any name), stores it through Archiv and answers in code page 1252 with the reply that
 * HttpTransfer and BatchUploader parse:
 *   IXVORO;<error>;<files>;<documents>;0;<text>     (text lines separated by "<br>")
 *   accepted                 IXVORO;0;1;<n>;0;Datei <name>: <n> Beleg(e) übernommen
 *                            (n = 1, or the number of files in a zip)
 *   zip without files        IXVORO;0;1;0;0;Fehler: ...     (bytes taken, file refused)
 *   no file part / empty     IXVORO;3;0;0;0;Fehler: ...
 *   BERATER/MANDANT not in mandanten.xml                 IXVORO;1;0;0;0;Fehler: ...
 *   BELEGTYP sent but not a belegtypBezeichnung of that client in belegtypen.xml
 *                                                        IXVORO;2;0;0;0;Fehler: ...
 *   unreadable zip           IXVORO;4;0;0;0;Fehler: ...
 */
namespace TORDEREL.IXVORO.StandInServer
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Xml.Linq;

    /// <summary>
    /// Handle buffers the whole request body, cuts it into parts with Parts (a byte search for the
    /// boundary taken from Content-Type), decodes each text field with its own charset, else the
    /// request's, and keeps only the last part that carries a filename. The checks then run in a
    /// fixed order: missing or empty file, unknown Berater/Mandant, a BELEGTYP unknown for that
    /// client, then zip readability and entry count; the first that fails sets the reply. Every
    /// upload, refused ones included, is stored with the server's "_" fields, and _ANTWORT is what
    /// ImportProtokoll later reads to judge each part.
    /// </summary>
    class UploadHandler
    {
        static readonly Encoding Cp1252 = Encoding.GetEncoding(1252);
        private readonly Archiv archiv;

        internal UploadHandler(Archiv archiv)
        {
            this.archiv = archiv;
        }

        /// <summary>Stores the upload, sends the reply and returns it.</summary>
        internal string Handle(HttpListenerContext ctx)
        {
            HttpListenerRequest req = ctx.Request;
            byte[] body;
            using (MemoryStream ms = new MemoryStream())
            {
                req.InputStream.CopyTo(ms);
                body = ms.ToArray();
            }
            Encoding enc = Charset(req.ContentType) ?? Cp1252;

            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
            string fileName = null, partName = null, partType = null;
            byte[] content = null;
            foreach (KeyValuePair<string, byte[]> part in Parts(body, Param(req.ContentType, "boundary")))
            {
                string disposition = Header(part.Key, "Content-Disposition");
                string type = Header(part.Key, "Content-Type");
                string name = Param(disposition, "name");
                string file = Param(disposition, "filename");
                if (file != null)
                {
                    fileName = file;
                    partName = name;
                    partType = type;
                    content = part.Value;
                }
                else
                    fields.Add(new KeyValuePair<string, string>(name, (Charset(type) ?? enc).GetString(part.Value)));
            }

            string berater = Field(fields, "BERATER"), mandant = Field(fields, "MANDANT"), belegtyp = Field(fields, "BELEGTYP");
            string shortName = fileName == null ? null : fileName.Substring(Math.Max(fileName.LastIndexOf('\\'), fileName.LastIndexOf('/')) + 1);
            XElement mdt = archiv.FindMandant(berater, mandant);
            string reply;
            if (content == null || content.Length == 0)
                reply = Antwort(3, 0, 0, "Fehler: Es wurde keine Datei empfangen");
            else if (mdt == null)
                reply = Antwort(1, 0, 0, "Fehler: Berater " + berater + " / Mandant " + mandant + " ist für den Belegtransfer nicht freigeschaltet");
            else if (belegtyp != null && !archiv.Belegtypen(Archiv.MdtId(mdt)).Any(t => (string)t.Element("belegtypBezeichnung") == belegtyp))
                reply = Antwort(2, 0, 0, "Fehler: Belegtyp " + belegtyp + " ist für Berater " + berater + " / Mandant " + mandant + " nicht angelegt");
            else
            {
                int docs = 1;
                bool zip = shortName.EndsWith(".zip", StringComparison.OrdinalIgnoreCase) || "zip".Equals(Field(fields, "EXTENSION"), StringComparison.OrdinalIgnoreCase);
                try
                {
                    if (zip)
                        using (ZipArchive za = new ZipArchive(new MemoryStream(content)))
                            docs = za.Entries.Count(e => e.Name.Length > 0);
                }
                catch (InvalidDataException)
                {
                    docs = -1;
                }
                if (docs < 0)
                    reply = Antwort(4, 0, 0, "Fehler: Das ZIP-Archiv " + shortName + " ist nicht lesbar");
                else if (docs == 0)
                    reply = Antwort(0, 1, 0, "Fehler: Das ZIP-Archiv " + shortName + " enthält keine Belege");
                else
                    reply = Antwort(0, 1, docs, "Datei " + shortName + ": " + docs + " Beleg(e) übernommen");
            }

            fields.Add(new KeyValuePair<string, string>("_TEIL", partName));
            fields.Add(new KeyValuePair<string, string>("_DATEINAME", shortName));
            fields.Add(new KeyValuePair<string, string>("_CONTENTTYPE", partType));
            fields.Add(new KeyValuePair<string, string>("_EINGANG", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
            fields.Add(new KeyValuePair<string, string>("_ANTWORT", reply));
            archiv.SaveUpload(shortName, content, fields);

            Program.Reply(ctx.Response, 200, "text/plain; charset=windows-1252", Cp1252.GetBytes(reply));
            return reply;
        }

        static string Antwort(int fehler, int dateien, int belege, string text)
        {
            return "IXVORO;" + fehler + ";" + dateien + ";" + belege + ";0;" + text;
        }

        internal static string Field(List<KeyValuePair<string, string>> fields, string name)
        {
            // The last value sent under a name counts.
            foreach (KeyValuePair<string, string> f in Enumerable.Reverse(fields))
                if (f.Key == name)
                    return f.Value;
            return null;
        }

        /// <summary>Splits a multipart body into (header text, content) pairs.</summary>
        static IEnumerable<KeyValuePair<string, byte[]>> Parts(byte[] body, string boundary)
        {
            if (boundary == null)
                yield break;
            byte[] delimiter = Cp1252.GetBytes("--" + boundary);
            byte[] next = Cp1252.GetBytes("\r\n--" + boundary);
            byte[] headerEnd = { 13, 10, 13, 10 };
            int pos = IndexOf(body, delimiter, 0);
            while (pos >= 0)
            {
                pos += delimiter.Length;
                if (pos + 1 < body.Length && body[pos] == '-' && body[pos + 1] == '-')
                    yield break;
                int headStart = pos + 2;
                int headStop = IndexOf(body, headerEnd, headStart);
                if (headStop < 0)
                    yield break;
                int dataStart = headStop + 4;
                int dataStop = IndexOf(body, next, dataStart);
                if (dataStop < 0)
                    yield break;
                byte[] data = new byte[dataStop - dataStart];
                Array.Copy(body, dataStart, data, 0, data.Length);
                yield return new KeyValuePair<string, byte[]>(Cp1252.GetString(body, headStart, headStop - headStart), data);
                pos = dataStop + 2;
            }
        }

        static int IndexOf(byte[] hay, byte[] needle, int start)
        {
            for (int i = start; i <= hay.Length - needle.Length; i++)
            {
                int j = 0;
                while (j < needle.Length && hay[i + j] == needle[j])
                    j++;
                if (j == needle.Length)
                    return i;
            }
            return -1;
        }

        static string Header(string headers, string name)
        {
            foreach (string line in headers.Split(new[] { "\r\n" }, StringSplitOptions.None))
                if (line.StartsWith(name + ":", StringComparison.OrdinalIgnoreCase))
                    return line.Substring(name.Length + 1).Trim();
            return null;
        }

        /// <summary>A parameter of a header value, e.g. name="x" of Content-Disposition.</summary>
        static string Param(string header, string name)
        {
            if (header == null)
                return null;
            Match m = Regex.Match(header, @"(?:^|;)\s*" + name + @"\s*=\s*(?:""([^""]*)""|([^;]*))", RegexOptions.IgnoreCase);
            return m.Success ? (m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value.Trim()) : null;
        }

        static Encoding Charset(string contentType)
        {
            string cs = Param(contentType, "charset");
            try
            {
                return cs == null ? null : Encoding.GetEncoding(cs);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }
    }
}

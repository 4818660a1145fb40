/*
 * Stand-in server (not part of the product): the SOAP 1.1 archive web service (document/literal,
 * wrapped) that the generated client IbwWSServiceImpService calls. The request wrapper <op> is in
 * the service namespace with unqualified children; the answer is <opResponse> in that namespace
 * holding an unqualified <opReturn>, array items named after their type (<string>,
 * <TOBelegMandant>, ...). Answers come from Archiv (data folder and received uploads). A request
 * for an unknown Berater/Mandant, an unknown order or an unknown version type is answered with the
 * service's fault: HTTP 500, faultcode ns1:BelegWSException, detail text "<code>,<text>".
 *   getBelegMandanten                    all TOBelegMandant records
 *   getTOBelegTypen / getBelegTypen      the client's TOBelegtyp records / their belegtypBezeichnung
 *   getVersionInfo typ 1 / 2             version id (SHA-1) of the client's document types / filing structure
 *   getAblageStruktur                    the client's TOWSAblagestruktur trees
 *   execute 3 [berater, mandant]         ["0", the filing structure as XML]; other functions ["5", text]
 *   getBeleg / setBeleg                  the client's TOWSBeleg records by guid / stores them (store folder)
 *   getNichtvorhandeneBelegIds           the guids the client has no record for, {""} when none
 *   getImportProtokoll                   the protocol of an upload order (ibw_auftrag_guid) from the store
 *   getDllVersion / checkDllVersion      from dllversionen.txt; check is true when the given version is not older
 */
namespace TORDEREL.IXVORO.StandInServer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Security.Cryptography;
    using System.Text;
    using System.Xml.Linq;

    class SoapHandler
    {
        static readonly XNamespace Env = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        static readonly XNamespace Ws = "http://xml.torderel.de/ibwws2/v01/IXVORO";
        private readonly Archiv archiv;

        internal SoapHandler(Archiv archiv)
        {
            this.archiv = archiv;
        }

        /// <summary>Thrown by an operation to answer with a BelegWSException fault.</summary>
        class BelegWSException : Exception
        {
            internal readonly int Code;
            internal BelegWSException(int code, string text) : base(text) { Code = code; }
        }

        internal string Handle(HttpListenerContext ctx)
        {
            XElement call = XDocument.Load(ctx.Request.InputStream).Root.Element(Env + "Body").Elements().First();
            string op = call.Name.LocalName;
            XElement answer;
            int status = 200;
            try
            {
                answer = new XElement(Ws + (op + "Response"), Return(op, call));
            }
            catch (BelegWSException e)
            {
                status = 500;
                answer = new XElement(Env + "Fault",
                    new XElement("faultcode", new XAttribute(XNamespace.Xmlns + "ns1", Ws), "ns1:BelegWSException"),
                    new XElement("faultstring", e.Message),
                    new XElement("detail", new XElement(Ws + "BelegWSException", e.Code + "," + e.Message)));
            }
            XDocument doc = new XDocument(new XDeclaration("1.0", "utf-8", null),
                new XElement(Env + "Envelope",
                    new XAttribute(XNamespace.Xmlns + "soapenv", Env),
                    new XAttribute(XNamespace.Xmlns + "xsi", Xsi),
                    new XElement(Env + "Body", answer)));
            byte[] body = Encoding.UTF8.GetBytes(doc.Declaration + doc.ToString(SaveOptions.DisableFormatting));
            Program.Reply(ctx.Response, status, "text/xml; charset=utf-8", body);
            return op + " " + status;
        }

        /// <summary>The unqualified &lt;opReturn&gt; element of an operation.</summary>
        XElement Return(string op, XElement call)
        {
            XElement ret = new XElement(op + "Return");
            switch (op)
            {
                case "getBelegMandanten":
                    ret.Add(archiv.Mandanten());
                    break;
                case "getTOBelegTypen":
                    ret.Add(archiv.Belegtypen(MdtId(call)));
                    break;
                case "getBelegTypen":
                    ret.Add(archiv.Belegtypen(MdtId(call)).Select(t => Str((string)t.Element("belegtypBezeichnung"))));
                    break;
                case "getAblageStruktur":
                    ret.Add(archiv.Ablagestruktur(MdtId(call)));
                    break;
                case "getVersionInfo":
                    ret.Add(VersionInfo(call));
                    break;
                case "execute":
                    ret.Add(Execute(call));
                    break;
                case "getBeleg":
                    {
                        string[] guids = Array(call, "guids");
                        ret.Add(archiv.Belege(MdtId(call)).Where(b => guids == null || guids.Contains((string)b.Element("guid"))));
                        break;
                    }
                case "setBeleg":
                    XElement beleg = Param(call, "beleg");
                    archiv.SaveBelege(MdtId(call), beleg == null ? new XElement[0] : beleg.Elements("TOWSBeleg"));
                    ret.Add("true");
                    break;
                case "getNichtvorhandeneBelegIds":
                    {
                        HashSet<string> known = new HashSet<string>(archiv.Belege(MdtId(call)).Select(b => (string)b.Element("guid")));
                        string[] missing = (Array(call, "guids") ?? new string[0]).Where(g => !known.Contains(g)).ToArray();
                        ret.Add((missing.Length == 0 ? new[] { "" } : missing).Select(Str));
                        break;
                    }
                case "getImportProtokoll":
                    ret.Add(ImportProtokoll(call));
                    break;
                case "getDllVersion":
                    {
                        Dictionary<string, string> versions = archiv.DllVersionen();
                        ret.Add((Array(call, "dllName") ?? new string[0]).Select(n => Str(versions.ContainsKey(n ?? "") ? versions[n] : "")));
                        break;
                    }
                case "checkDllVersion":
                    ret.Add(CheckDllVersion(Value(call, "dllName"), Value(call, "verionsID")) ? "true" : "false");
                    break;
                default:
                    throw new BelegWSException(99, "Die Operation " + op + " wird nicht unterstützt");
            }
            return ret;
        }

        /// <summary>belegMdtId of the request's berater/mandant; an unknown pair is a fault.</summary>
        long MdtId(XElement call)
        {
            return MdtId(Value(call, "berater"), Value(call, "mandant"));
        }

        long MdtId(string berater, string mandant)
        {
            XElement mdt = archiv.FindMandant(berater, mandant);
            if (mdt == null)
                throw new BelegWSException(10, "Berater " + berater + " / Mandant " + mandant + " ist nicht vorhanden");
            return Archiv.MdtId(mdt);
        }

        string VersionInfo(XElement call)
        {
            long mdtId = MdtId(call);
            IEnumerable<XElement> records;
            switch (Value(call, "typ"))
            {
                case "1": records = archiv.Belegtypen(mdtId); break;
                case "2": records = archiv.Ablagestruktur(mdtId); break;
                default: throw new BelegWSException(11, "Versionstyp " + Value(call, "typ") + " ist nicht bekannt");
            }
            string all = string.Concat(records.Select(r => r.ToString(SaveOptions.DisableFormatting)));
            using (SHA1 sha = SHA1.Create())
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(all))).Replace("-", "");
        }

        IEnumerable<XElement> Execute(XElement call)
        {
            string[] p = Array(call, "params") ?? new string[0];
            if (Value(call, "funktion") == "3" && p.Length >= 2)
            {
                XElement register = new XElement("OrdnerRegister", archiv.Ablagestruktur(MdtId(p[0], p[1])));
                return new[] { Str("0"), Str(register.ToString(SaveOptions.DisableFormatting)) };
            }
            return new[] { Str("5"), Str("Funktion " + Value(call, "funktion") + " wird nicht unterstützt") };
        }

        /// <summary>
        /// The protocol of one upload order: every stored upload of the client whose
        /// ibw_auftrag_guid is the order id. status 0 = parts still missing, 1 = complete (the part
        /// with INDEX = COUNT or a zip arrived), 2 = a part was refused.
        /// </summary>
        XElement[] ImportProtokoll(XElement call)
        {
            string berater = Value(call, "berater"), mandant = Value(call, "mandant"), id = Value(call, "auftragsID");
            MdtId(berater, mandant);
            List<Dictionary<string, string>> parts = archiv.Uploads().Where(u => Get(u, "ibw_auftrag_guid") == id
                && Archiv.SameNumber(Get(u, "BERATER"), berater) && Archiv.SameNumber(Get(u, "MANDANT"), mandant)).ToList();
            if (parts.Count == 0)
                throw new BelegWSException(20, "Auftrag " + id + " ist für Berater " + berater + " / Mandant " + mandant + " nicht vorhanden");

            Func<Dictionary<string, string>, bool> accepted = u => (Get(u, "_ANTWORT") ?? "").StartsWith("IXVORO;0;") && !Get(u, "_ANTWORT").Split(';')[3].Equals("0");
            int docs = parts.Where(accepted).Sum(u => int.Parse(Get(u, "_ANTWORT").Split(';')[3]));
            int status = parts.Any(u => !accepted(u)) ? 2
                : parts.Any(u => Get(u, "INDEX") == Get(u, "COUNT") || "zip".Equals(Get(u, "EXTENSION"), StringComparison.OrdinalIgnoreCase)) ? 1 : 0;
            bool mitSaetzen = Value(call, "mitProtokollSaetze") == "true";
            return new[]
            {
                Nillable("eingangsZeitpunkt", Get(parts[0], "_EINGANG")),
                Nillable("smartcard", null),
                Nillable("herkunft", Get(parts[0], "ANWENDUNG")),
                mitSaetzen ? new XElement("protokollSaetze", parts.Select(u => new XElement("TOImportProtokollSatz",
                        Nillable("kz", accepted(u) ? "I" : "F"),
                        Nillable("dateiname", Get(u, "_DATEINAME")),
                        Nillable("info", Get(u, "BELEGTYP")),
                        Nillable("text", Get(u, "_ANTWORT").Split(new[] { ';' }, 6).Last()),
                        Nillable("statusInfo", accepted(u) ? "übernommen" : "abgewiesen"))))
                    : Nillable("protokollSaetze", null),
                new XElement("status", status),
                Nillable("toolTipp", parts.Count + " Datei(en) empfangen, " + docs + " Beleg(e) übernommen")
            };
        }

        bool CheckDllVersion(string dllName, string versionId)
        {
            string known;
            if (!archiv.DllVersionen().TryGetValue(dllName ?? "", out known))
                return true;
            Version a, b;
            if (Version.TryParse(versionId, out a) && Version.TryParse(known, out b))
                return a >= b;
            return known == versionId;
        }

        static string Get(Dictionary<string, string> d, string key)
        {
            string v;
            return d.TryGetValue(key, out v) ? v : null;
        }

        static XElement Param(XElement call, string name)
        {
            XElement e = call.Elements().FirstOrDefault(x => x.Name.LocalName == name);
            return e == null || (string)e.Attribute(Xsi + "nil") == "true" ? null : e;
        }

        static string Value(XElement call, string name)
        {
            XElement e = Param(call, name);
            return e == null ? null : e.Value;
        }

        static string[] Array(XElement call, string name)
        {
            XElement e = Param(call, name);
            return e == null ? null : e.Elements().Select(i => (string)i.Attribute(Xsi + "nil") == "true" ? null : i.Value).ToArray();
        }

        static XElement Str(string s)
        {
            return Nillable("string", s);
        }

        static XElement Nillable(string name, string value)
        {
            return value == null ? new XElement(name, new XAttribute(Xsi + "nil", "true")) : new XElement(name, value);
        }
    }
}

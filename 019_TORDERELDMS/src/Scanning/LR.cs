/*
 * Holds the resource lookup names and the fixed German captions and field labels of the scanning
 * module as constants, so that all code in the assembly refers to one copy of each text.
 */
using System.Resources;

namespace TORDEREL.DMS.Scanning
{
	internal class LR
	{
		/// <summary>
		/// Base name of the resource set, written in namespace-and-file form without an extension,
		/// as ResourceManager expects.
		/// </summary>
		internal const string ResourceName		= "TORDEREL.DMS.Scanning.Resources.Resource";
		/// <summary>
		/// Name of the assembly that holds that resource set.
		/// </summary>
		internal const string ResourceAssembly	= "TORDEREL.DMS.Scanning.Resources";

		/// <summary>
		/// Code uses the value of each constant, not its name, so editing a value changes that text
		/// everywhere it is referenced.
		/// </summary>
		internal const string strDokumenteKorb = "Dokumentenkorb"; //OK
		internal const string strScannerAvailable = "Scanner verfügbar";
		internal const string strScannerUnAvailable = "Scanner nicht verfügbar";
		internal const string strDokumenteWerdenEingescannt = "Dokumente werden eingescannt..."; //OK
		internal const string strEsWurdeKeinScannerAusgewählt = "Es wurde kein Scanner ausgewählt!";
		internal const string strScanningDriver = "Scanntreiber auswählen";
		internal const string strHelpFile = "HelpFile";
		internal const string strMultiselection = "Mehrfachauswahl";
		internal const string strObjects = "Dokumente";
		internal const string strFor = "für:";
		internal const string strRegister = "Register"; //OK
		internal const string strBerater = "Berater"; //OK
		internal const string strMandant = "Mandant"; //OK
		internal const string strAuftrag = "Auftrag"; //OK
		internal const string strBelegtyp = "Belegtyp"; //OK
		internal const string strBelegNummer = "BelegNummer"; //OK
		internal const string strBelegBezeichnung = "Bezeichnung"; //OK
		internal const string strBelegdatum = "Datum"; //OK
		internal const string strBelegBetrag = "Betrag"; //OK
		internal const string strBelegWaehrung = "Waehrung"; //OK
		internal const string strBelegNotiz = "Notiz"; //OK
		internal const string strOrdnerText = "Ordner"; //OK
		internal const string strRegisterID = "RegisterID"; // OK
		/// <summary>
		/// Key for an icon; unlike the entries above, its value is the same as its name.
		/// </summary>
		internal const string MyIcon1 = "MyIcon1";

	}
}

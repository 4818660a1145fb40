/*
 * The parameter bag BatchUploader hands from the IUpload calls to its workers: what to send (a
 * directory or one file), for whom, with which document type and descriptive fields, the running
 * index and count, and the progress window. The folder job reuses and changes one instance for
 * all its files (index, fileName, directory).
 */
using System;
using System.Collections;
using TORDEREL.IXVORO.Contracts;

namespace TORDEREL.IXVORO
{
	internal class UploadParameter
	{
		public string herkunft;
		public string directory;
		public string fileName;
		public bool bProgress;
		public bool bSubdir;
		public string berater;
		public string mandant;
		public string AuftragId;
		public string belegtyp;
		public string belegtypSollHaben;
		public string belegtypDebKred;
		public int JobXml;
		public int detJobXml;
		public string strBezeichnis;
		public string strBelegNummer;
		public string strBelegDatum;
		public string strBetrag;
		public string strWKZ;
		public string strNotiz;
		public string strRegisterID;
		public int index;
		public int count;
		public DateTime dateNow;
		public IProgressCallback progress;
		public bool checkBigFiles;
		/// <summary>Shows plain error boxes instead of the id boxes.</summary>
		public bool bMessage = false;
		/// <summary>The caller's list of pending file names; a finished file is removed from it.</summary>
		public ArrayList fileList = null;

		public UploadParameter(string herkunft, string directory, string fileName, bool bProgress, bool bSubdir, string berater, string mandant,
			string auftragId, string belegtyp, string belegtypSollHaben, string belegtypDebKred, int jobXml, int detJobXml,
			string strBezeichnis, string strBelegNummer, string strBelegDatum, string strBetrag, string strWKZ, string strNotiz, string strRegisterID,
			int index, int count, DateTime dateNow, IProgressCallback progress)
			: this(herkunft, directory, fileName, bProgress, bSubdir, berater, mandant, auftragId, belegtyp, belegtypSollHaben, belegtypDebKred,
				jobXml, detJobXml, strBezeichnis, strBelegNummer, strBelegDatum, strBetrag, strWKZ, strNotiz, strRegisterID, index, count, dateNow, progress, false)
		{
		}

		public UploadParameter(string herkunft, string directory, string fileName, bool bProgress, bool bSubdir, string berater, string mandant,
			string auftragId, string belegtyp, string belegtypSollHaben, string belegtypDebKred, int jobXml, int detJobXml,
			string strBezeichnis, string strBelegNummer, string strBelegDatum, string strBetrag, string strWKZ, string strNotiz, string strRegisterID,
			int index, int count, DateTime dateNow, IProgressCallback progress, bool checkBigFiles)
		{
			this.herkunft = herkunft;
			this.directory = directory;
			this.fileName = fileName;
			this.bProgress = bProgress;
			this.bSubdir = bSubdir;
			this.berater = berater;
			this.mandant = mandant;
			this.AuftragId = auftragId;
			this.belegtyp = belegtyp;
			this.belegtypSollHaben = belegtypSollHaben;
			this.belegtypDebKred = belegtypDebKred;
			this.JobXml = jobXml;
			this.detJobXml = detJobXml;
			this.strBezeichnis = strBezeichnis;
			this.strBelegNummer = strBelegNummer;
			this.strBelegDatum = strBelegDatum;
			this.strBetrag = strBetrag;
			this.strWKZ = strWKZ;
			this.strNotiz = strNotiz;
			this.strRegisterID = strRegisterID;
			this.index = index;
			this.count = count;
			this.dateNow = dateNow;
			this.progress = progress;
			this.checkBigFiles = checkBigFiles;
		}

		public string toString()
		{
			return String.Format("Herkunft: {0}, Berater: {1}, Mandant: {2}, Auftrag: {3}, Belegtyp: {4}, JobXml: {5}/{6}, Index: {7} von {8}, Fortschritt: {9}, Unterverzeichnisse: {10}",
				herkunft, berater, mandant, AuftragId, belegtyp, JobXml, detJobXml, index, count, bProgress, bSubdir);
		}
	}
}

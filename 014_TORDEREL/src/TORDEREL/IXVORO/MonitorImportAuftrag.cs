/*
 * Follows an upload job (its guid) after its last file was sent: a timer asks the archive service
 * every few seconds for the job's import protocol (IIBWWS.getImportProtokoll) until the job is no
 * longer in progress (status 0) or the given number of polls is used up, then records the status
 * in the adviser/client's rzinfo.xml (IMyFileUtils.writeAStatusImportAuftrag) and logs the files'
 * lines. It runs on its own; the creator keeps no reference.
 */
using System;
using System.Timers;
using TORDEREL.IXVORO.ServiceLib;
using TORDEREL.IXVORO.Contracts;

namespace TORDEREL.IXVORO
{
	internal class MonitorImportAuftrag
	{
		private const double INTERVALL = 5000;
		private string berater, mandant, dataDir, guid, file;
		private int versuche;
		private Timer timer = new Timer(INTERVALL);

		internal MonitorImportAuftrag(string berater, string mandant, string dataDir, string guid, int anzahlVersuche, string file)
		{
			this.berater = berater;
			this.mandant = mandant;
			this.dataDir = dataDir;
			this.guid = guid;
			this.versuche = anzahlVersuche;
			this.file = file;
			timer.AutoReset = false;
			timer.Elapsed += ReadImportState;
			timer.Start();
		}

		private void ReadImportState(object sender, ElapsedEventArgs e)
		{
			ILogging logger = (ILogging)MyServiceProvider.getInstance().GetService(typeof(ILogging));
			versuche--;
			try
			{
				IIBWWS ws = (IIBWWS)MyServiceProvider.getInstance().GetService(typeof(IIBWWS));
				TOImportProtokoll prot = ws.getImportProtokoll(berater, mandant, guid, true);
				if (prot != null && (prot.status != 0 || versuche <= 0))
				{
					IMyFileUtils fileUtils = (IMyFileUtils)MyServiceProvider.getInstance().GetService(typeof(IMyFileUtils));
					fileUtils.writeAStatusImportAuftrag(berater, mandant, dataDir, prot.status.ToString());
					logger.Log("Importauftrag " + guid + " (" + file + "): Status " + prot.status + ", " + prot.toolTipp);
					if (prot.protokollSaetze != null)
					{
						foreach (TOImportProtokollSatz satz in prot.protokollSaetze)
						{
							logger.Log("Importauftrag " + guid + ": " + satz.kz + " " + satz.dateiname + " " + satz.statusInfo + " " + satz.text);
						}
					}
					return;
				}
			}
			catch (Exception exp)
			{
				logger.Log(LevTypes.Error, "Importprotokoll für Auftrag " + guid + " nicht lesbar: " + exp.Message);
			}
			if (versuche > 0)
			{
				timer.Start();
			}
		}
	}
}

/*
 * Starts the receipt upload in one of several modes chosen from the command-line arguments, and
 * serves the settings and log dialogs through IProgrammStart. Start branches on the number of
 * arguments and on the first switch: no arguments opens the main adviser/client dialog under a
 * single-instance guard; /w, /p and /b open watching, the scheduler or the main dialog; a lone
 * directory or a /d pair opens a folder upload; /watchDir starts or stops directory watching.
 * Settings are kept in an XML file in the component's data directory, read before the dialog opens
 * and rewritten only when the user accepts.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.IO;

using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;

namespace TORDEREL.IXVORO.UPLOAD
{
	[Service(LazyCreation = true, Promote = true)]
	class UploadStart : IProgrammStart
	{
		/// <summary>
		/// Logger resolved once in the constructor and used by Start and by the settings save.
		/// </summary>
		ILogging log;
		internal UploadStart(IServiceProvider provider)
		{
            log = (ILogging)provider.GetService(typeof(ILogging));
		}

		#region IProgrammStart Members

		void IProgrammStart.ShowEinstellungen(Form parent, bool bNoUeberwachung)
		{
			using Einstellungen dlg = new Einstellungen();
			IMyComponent myComp = (IMyComponent)TORDEREL.IXVORO.ServiceLib.MyServiceProvider.getInstance().GetService(typeof(IMyComponent));
            EinstellungObject eo = null;
            // Without a saved settings file the dialog gets fixed values: action code 0, no move
            // path, no backup deletion, 0 days, wait time 3, and both document-basket options off.
            if (File.Exists(myComp.getDataDir() + Constanten.EINSTELLUNGSDATA))
            {
                eo = new EinstellungObject();
                // Load receives a fresh instance as a template, and its result is cast back, so eo
                // holds the values read from the file.
                eo = (EinstellungObject)ObjectXMLSerializer.Load(eo, myComp.getDataDir() + Constanten.EINSTELLUNGSDATA);
                dlg.init(eo.iTodoWithQuellPfad, eo.moveQuellPfad,
                        eo.bSicherungLoeschen, eo.iLoeschtage,
                         eo.iWaittimeBelegZugang, bNoUeberwachung,
                         eo.bScanDokumentenkorb,
                         eo.bScanDokumentenkorbVerknuepfung);
            }
            else
                dlg.init(0, null, false, 0, 3, bNoUeberwachung, false, false); //default

			dlg.ShowDialog(parent);
			// Nothing is written when the dialog closes without accepting, so the existing file
			// stays unchanged.
			if (!dlg.isUebernommen)
				return;
			try // F38593
			{
				// A fresh object is filled from the dialog controls; the wait time of the
				// extended settings is taken from the file, where EinstellungsInfos saved it.
				eo = new EinstellungObject();
				eo.moveQuellPfad = dlg.txtQuelldatenDirectory.Text;
                if (File.Exists(myComp.getDataDir() + Constanten.EINSTELLUNGSDATA))
                    eo.iWaitTimeReadOnly = ((EinstellungObject)ObjectXMLSerializer.Load(new EinstellungObject(), myComp.getDataDir() + Constanten.EINSTELLUNGSDATA)).iWaitTimeReadOnly;
                // Int32.Parse throws on empty or non-numeric text; the catch below then logs the
                // error, and the file is not saved.
                eo.iWaittimeBelegZugang = Int32.Parse(dlg.txtBelegZugangWartezeit.Text);
                eo.iLoeschtage = Int32.Parse(dlg.txtTage.Text);
                eo.bSicherungLoeschen = dlg.chkDeleteSicherung.Checked;
				eo.bScanDokumentenkorb = dlg.chkDokumentenkorbAnzeigen.Checked;
				eo.bScanDokumentenkorbVerknuepfung = dlg.chkDokumentenkorbAnzeigenVerknuepfung.Checked;

                // Only two outcomes: the delete radio button gives the delete code, and any other
                // state gives the move code.
                if (dlg.rdoLoeschen.Checked)
                    eo.iTodoWithQuellPfad = Constanten.QUELLFILE_LOESCHEN;
                else
                    eo.iTodoWithQuellPfad = Constanten.QUELLFILE_VERSCHIEBEN;

                //F38593 Anfang
                ObjectXMLSerializer.Save(eo, myComp.getDataDir() + Constanten.EINSTELLUNGSDATA);
                //F38593 Ende
			}
			catch (Exception ex)
			{
                log.Log(LevTypes.error, "saveEinstellungen(): ", ex);  // F38593
			}
		}

		void IProgrammStart.ShowProtokoll(Form parent, string header, string strBerater, string strMandant, string AuftragId)
		{
			using LogBuch dlg = new LogBuch();
			// The log dialog opens only when entries exist for this adviser, client and order;
			// otherwise a warning names the adviser and client.
			if (dlg.isVorhanden(strBerater, strMandant, AuftragId))
			{
				dlg.Text = header;
				dlg.ShowLogbuch(parent, strBerater, strMandant, AuftragId, "");
			}
			else
			{
				IMyMessageBox msg = TORDEREL.IXVORO.MessageSingleton.getInstance();
				msg.ShowWarningBox("Für den Berater: " + strBerater + ", Mandant: " + strMandant 
					+ " sind noch keine Protokollinformationen vorhanden!");
			}
		}

		public int Start(string[] args)
		{
			if (args.Length == 0)
			{
                // If another instance already holds the single-instance guard, that instance is
                // brought to the front and this process returns 0.
                if (!SingleInstance.Start())
                {
                    SingleInstance.ShowFirstInstance();
                    return 0;
                }

				BeraterMandant berMdtDialog = new BeraterMandant();
				// Only this path subscribes to the large-file warning; the handler's answer comes
				// back through the event arguments.
				berMdtDialog.ShowBigFilesEvent += new EventHandler<Constanten.BigFilesEventArgs>(BerMdtDialog_ShowBigFilesEvent);
				berMdtDialog.InitDialog();
				Application.Run(berMdtDialog);

                // Application.Run returns when the main form closes, and only then is the guard
                // released.
                SingleInstance.Stop();
				return 0;
			}

			if (args.Length == 1)
			{
				if (String.Compare(args[0], "/w", true) == 0)
				{
					log.Log(LevTypes.info, "Aufruf direkt in den Überwachungsmodus mit /w");
                    if (!SingleInstance.Start())
                    {
                        SingleInstance.ShowFirstInstance();
                        return 0;
                    }
					BeraterMandant berMdtDialog = new BeraterMandant();
					berMdtDialog.InitUeberwachung();
					// Runs a message loop with no form, so the process stays alive until
					// Application.Exit is called.
					Application.Run();
					return 0;
				}
				else if (String.Compare(args[0], "/p", true) == 0)
				{
					log.Log(LevTypes.info, "Direkter Aufruf des Terminplaner vom Desktop mit /p");
					// The scheduler path performs no single-instance check.
					IxvoroScedular berMdtDialog = new IxvoroScedular();
					berMdtDialog.InitDialog();
					Application.Run(berMdtDialog);
					return 0;
				}
				else if (String.Compare(args[0], "/b", true) == 0)
				{
					IAppUtil appUtil = (IAppUtil)MyServiceProvider.getInstance().GetService(typeof(IAppUtil));
					log.Log(LevTypes.info, "Rückruf aus Bearbeiten mit /b");
					// When another instance is running, it is activated by process and window name
					// and this call ends; otherwise the main dialog opens here.
					if (appUtil.OtherInstanceRunning()) appUtil.ActivateApplication_overProcess("TORDEREL.IXVORO.BelegTransfer", "BelegTransfer");
					else
					{
						BeraterMandant berMdtDialog = new BeraterMandant();
						berMdtDialog.InitDialog();
						Application.Run(berMdtDialog);
					}
					return 0;
				}
				else
				{
					// Any other single argument is taken as a path: a directory opens the
					// folder-upload dialog modally, and anything else shows a hint and returns -1.
					if (Directory.Exists(args[0]))
					{
						log.Log(LevTypes.info, "Aufruf aus dem SendTo-Kontext mit Dir=" + args[0]);
						BeraterMandantBearbeiten berMdtDialog = new BeraterMandantBearbeiten();
						berMdtDialog.InitVerzeichnisUpload(args[0]);
						berMdtDialog.ShowDialog();
						berMdtDialog.Dispose();
						return 0;
					}
					else
					{
						MessageBox.Show("Das Programm kann auf einzelne Verzeichnisse ausgeführt werden."
							+ "\nBitte wählen Sie ein Verzeichnis aus!", 
                            System.Windows.Forms.Application.ProductName, 
							MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return -1;
					}
				}
			}

			if (args.Length == 2)
			{
				log.Log(LevTypes.info, "Über rechte Maus auf Verzeichnis %1=" + args[0] + " und %2=" + args[1]);
				string arg = null;
				// "/d" may come before or after the directory; "X /d" and "/d X" both give arg =
				// "X".
				if (String.Compare(args[1], "/d", true) == 0)
					arg = args[0];

				if (String.Compare(args[0], "/d", true) == 0)
					arg = args[1];

				if (arg != null)
				{
					BeraterMandantBearbeiten berMdtDialog = new BeraterMandantBearbeiten();
					// The dialog is shown only when InitVerzeichnisUpload reports success.
					if (berMdtDialog.InitVerzeichnisUpload(arg))
						berMdtDialog.ShowDialog();
					berMdtDialog.Dispose();
				}
				else if (String.Compare(args[0], "/watchDir", true) != 0)
					MessageBox.Show(String.Format("Parameter ungültig: {0},{1}", args[0], args[1]));
			}

			// Calls with 2 to 5 arguments reach this check, including two-argument calls, which do
			// not return above; only /watchDir with 5 or 2 arguments does anything, and every
			// other case returns 0.
			if (String.Compare(args[0], "/watchDir", true) == 0)
			{
				if (args.Length == 5)
				{
					BeraterMandant berMdtDialog = new BeraterMandant();
					// The four arguments after the switch are passed in order, and the formless
					// message loop below keeps the watcher running.
					berMdtDialog.startDirWatching(args[1], args[2], args[3], args[4]);

					// thread soll laufen., keine message box anzeigen.
					Application.Run();
					return 0;
				}

				if (args.Length == 2)
				{
					IAppUtil appUtil = (IAppUtil)MyServiceProvider.getInstance().GetService(typeof(IAppUtil));
					// To stop, an already running instance is activated first; then
					// stopDirWatching is called with the second argument on a new dialog object in
					// this process.
					if (appUtil.OtherInstanceRunning()) appUtil.ActivatePrevInstance();
					BeraterMandant berMdtDialog = new BeraterMandant();
					berMdtDialog.stopDirWatching(args[1]);
					return 0;
				}
			}
			return 0;
		}

		/// <summary>
		/// Cancel sets UserInteraction to true, and any other answer sets it to false; the KB limit
		/// in the text is read from FileUtilities each time the question is shown.
		/// </summary>
		private void BerMdtDialog_ShowBigFilesEvent(object sender, Constanten.BigFilesEventArgs e)
		{
            DialogResult res = MessageSingleton.getInstance().ShowYesNoAbfrageBox(Constanten.MESSAGE_ID_HINWEIS_GROSSE_DATEIEN, null, 
                    "Mindestens eine Datei ist größer als "+ FileUtilities.readUeberwachungsGroesse() + " KB. \n" +
						"Dateien in dieser Größe haben einen erhöhten Speicherbedarf und können zu längeren Ladezeiten in Belegverwaltung online und den TORDEREL-Rechnungswesen-Programmen führen. \n" +
						"Möchten Sie dennoch alle Belege hochladen? \n \n" +
						"Hinweis: Unter Extras | Einstellungen können Sie die Überwachungsgröße bei der Übertragung von Belegen hinterlegen.", true, true);
			if (res == DialogResult.Cancel)
			{
				e.UserInteraction = true;
				return;
			}
			e.UserInteraction = false;
		}

		#endregion
	}

	/// <summary>
	/// Serializable column description holding a header text, a width and an order value, all set
	/// together by the constructor.
	/// </summary>
	[Serializable]
	public class ListViewColumn
	{
		public string header;
		public int width;
        public int order;

        public ListViewColumn(string colHeader, int colWidth, int colOrder)
        {
            header = colHeader;
            width = colWidth;
            order = colOrder;
        }
	}
}

/*
 * Works out and caches the folders the tool uses, and loads or saves its list files. init runs
 * once per instance, from the provider constructor or from the first member that calls it. It
 * finds the program folder, creates data and log folders under the roaming application data,
 * checks that the data folder is writable, reads the scan folder from IXVORO.INI and moves two files
 * over from the local application data folder. Anything left empty falls back to the temp folder.
 * Path builders then append to these backslash-terminated folders. TOBelegtyp lists are read from
 * a per-berater-and-mandant XML file or fetched from the IIBWWS service and saved back.
 */
using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;
using System;
using System.IO;
using System.Reflection;
using System.Collections;

namespace TORDEREL.IXVORO
{
	[ServiceAttribute(LazyCreation=true,Promote=true)]
	internal class MyComponent : IMyComponent
	{
		const string REGISTRY_ANWENDUNG = "IXVORO_BelegTransfer";

		/// <summary>
		/// Set only at the end of init, whether its steps succeeded or not, so init never runs
		/// twice on one instance and a failed setup is not retried.
		/// </summary>
		private bool isInit = false;
		/// <summary>
		/// Both service clients are fetched from MyServiceProvider on first use and then reused.
		/// </summary>
		private IIBWWS ibwClient;
		private IHttpTransfer httptransfer = null;
		private IServiceProvider provider = null;
		
		#region Daten für Einstellungen
		/// <summary>
		/// After init each folder is non-empty, ending with a backslash, with the temp path as
		/// fallback.
		/// </summary>
		public string logDir="";
		public string progDir="";
		public string dataDir="";
		public string scanDir="";
		public string tempPath="";
		#endregion

		/// <summary>
		/// Leaves the folders empty until a member that calls init runs.
		/// </summary>
		private MyComponent() 
		{
			isInit = false;
		}

		internal MyComponent(IServiceProvider myProvider) 
		{
			this.provider = myProvider;
			init();
 		}
		 
		#region IMyComponent members

		string IMyComponent.getProgDir()
		{
			init();
			return this.progDir;
		}
		
		string IMyComponent.getDataDir()
		{
			init();
			return this.dataDir;
		}
		
		string IMyComponent.getLogDir()
		{
			init();
			return this.logDir;
		}
		
		#region GetDirectoriesWithFiles
		/// <summary>
		/// Depth-first: adds di when it directly holds a file matching searchPattern, then recurses
		/// into every subfolder, so parents come before their children.
		/// </summary>
		private void GetDir(DirectoryInfo di, string searchPattern, ref ArrayList MyFiles)
		{ 
			if (di.GetFiles(searchPattern).Length>0) 
				MyFiles.Add(di.FullName);
			foreach(DirectoryInfo diChild in di.GetDirectories())
				GetDir(diChild, searchPattern, ref MyFiles); 
		} 

		ArrayList IMyComponent.GetDirectoriesWithFiles(string path, string searchPattern) 
		{ 
			ArrayList MyFiles; 
			MyFiles = new ArrayList(); 
			// Only IOException is caught, which includes a missing path, and the folders collected
			// so far are returned; other exceptions, such as denied access, propagate.
			try
			{
				DirectoryInfo d = new DirectoryInfo(path); 
				GetDir(d, searchPattern, ref MyFiles); 
			} 
			catch (IOException e) 
			{ 
				Console.WriteLine(e.Message); 
			} 
			return MyFiles; 
		}
		#endregion GetDirectoriesWithFiles

		string IMyComponent.getThumbnailDir(string berater, string mandant, string belegtyp)
		{
			string pfad;
			// Does not call init, so it relies on scanDir already being set: with scanDir
			// "C:\scan\", berater "12", mandant "34" and belegtyp "R" it returns
			// "C:\scan\12-34\R\thumb\".
			pfad = this.scanDir + berater + "-" + mandant + @"\" + belegtyp + @"\thumb\";
			return pfad;
		}
		
		string IMyComponent.getScanDir(string auftragsID, string berater, string mnr, string mdtname, string belegtyp)
		{
			string pfad;
			// Only berater, mnr and belegtyp go into the path, which matches the thumbnail folder
			// without its thumb\ part.
			pfad = this.scanDir + berater + "-" + mnr + @"\" + belegtyp + @"\";
			return pfad;
		}
		
		string IMyComponent.getScanBasisDir()
		{
			return this.scanDir;
		}
		
		ListViewRow IMyComponent.getAuftrags(string id)
		{
			ListViewRow row = null;
			IMyComponent liste = null;

			try
			{
				// Reads the list through the IMyComponent registered with the provider and returns
				// the first row whose auftrag equals id, or null when there is no list or no
				// match.
				liste = (IMyComponent)provider.GetService(typeof(IMyComponent));

				ArrayList auftraege = liste.ReadFileListe();
				
				if (auftraege != null)
				{
					foreach (ListViewRow l in auftraege)
					{
						if (id.Equals(l.auftrag))
						{ 
							row = l;
							break;
						}
					}
				}
			}
			catch (Exception e)
			{
				throw e;
			}
			return row;
		}
		
		string IMyComponent.getAuftragID(string berater, string mandant, string pfad)
		{
			string id = null;
			IMyComponent liste = null;

			try
			{
				liste = (IMyComponent)provider.GetService(typeof(IMyComponent));

				ArrayList auftraege = liste.ReadFileListe();
				
				if (auftraege != null)
				{
					foreach (ListViewRow l in auftraege)
					{
						// All three fields must match exactly and case-sensitively; the first
						// matching row's auftrag is returned, otherwise null.
						if (berater.Equals(l.berater) 
							&& mandant.Equals(l.mandant)
							&& pfad.Equals(l.verzeichnis))
						{ 
							id = l.auftrag;
							break;
						}
					}
				}
			}
			catch (Exception e)
			{
				throw e;
			}
			return id;
		}

		ArrayList IMyComponent.ReadFileListe()
		{
			ListViewObject listObject = null;
			try
			{
				init();
				// Returns null, not an empty list, when the list file does not exist yet.
				if(System.IO.File.Exists(dataDir+Constanten.LISTEDATA))
				{
					listObject = new ListViewObject();
					listObject = (ListViewObject) ObjectXMLSerializer.Load(listObject, dataDir+Constanten.LISTEDATA);
				}
				return listObject != null ? listObject.AuftragsListe : null;
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		bool IMyComponent.SaveBelegtypen(string berater, string mandant, TOBelegtyp[] belegtypen)
		{
			init();

			// Deletes the older _belegtypen.xml and writes _belegtypen2.xml, so berater "12" and
			// mandant "34" leave only 12_34_belegtypen2.xml in dataDir.
			string datafileName = this.dataDir+berater+"_"+mandant+"_belegtypen2.xml";

			//alte Datendatei löschen
			if(System.IO.File.Exists(this.dataDir+berater+"_"+mandant+"_belegtypen.xml"))
			{
				System.IO.File.Delete(this.dataDir+berater+"_"+mandant+"_belegtypen.xml");
			}

			return mySaveBelegtypen(datafileName, berater, mandant, belegtypen);
		}

		private bool mySaveBelegtypen(string fileName, string berater, string mandant, TOBelegtyp[] belegtypen)
		{
			// Wraps the array in a ListViewObject3 for XML serialization; any failure, including a
			// null array, is printed and reported as false.
			try
			{
				// serialize file
				ArrayList liste = new ArrayList();
				liste.AddRange(belegtypen);

				ListViewObject3 btListe = new ListViewObject3();
				btListe.Belegtypliste = liste;
				ObjectXMLSerializer.Save(btListe, fileName);
				return true;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
				return false;
			}
		}

		private bool mySaveMandantenliste(string fileName, TOBelegMandant[] belegMdt)
		{
			try
			{
				// serialize file
				ArrayList liste = new ArrayList();
				liste.AddRange(belegMdt);

				ListViewObject2 bmListe = new ListViewObject2();
				bmListe.BeraterMandantenliste = liste;
				ObjectXMLSerializer.Save(bmListe, fileName);
				return true;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
				return false;
			}
		}
		
		bool IMyComponent.SaveMandantenliste(TOBelegMandant[] belegMdt)
		{
			if(httptransfer == null)
				httptransfer = (IHttpTransfer) MyServiceProvider.getInstance().GetService(typeof(IHttpTransfer));

			if (httptransfer == null)
			{
				Console.WriteLine("httptransfer konnte nicht initialisiert werden !");
				return false;
			}
			
			// The file is named after the smartcard ID from IHttpTransfer, so each card gets its
			// own list; without that service nothing is written.
			string datafileName = this.dataDir + httptransfer.getSmartcardID() + "_bmListe2.xml";
			
			return mySaveMandantenliste(datafileName, belegMdt);
		}

		TOBelegMandant[] IMyComponent.ReadSavedMandantenliste()
		{
			if(this.ibwClient == null)
				this.ibwClient = (IIBWWS) MyServiceProvider.getInstance().GetService(typeof(IIBWWS));

			// Reads no file: each call asks the IIBWWS service for the current list.
			return this.ibwClient.getBelegMandanten();
		}

		TOBelegtyp[] IMyComponent.ReadSavedBelegtypen(string berater, string mandant)
		{
			TOBelegtyp[] btyp = null;
			string datafileName = null;
			ListViewObject3 btListe = new ListViewObject3();
			init();
			datafileName = this.dataDir+berater+"_"+mandant+"_belegtypen2.xml";

			// The file is tried first; a missing file, a load error or elements that are not
			// TOBelegtyp leave btyp null, errors are shown in a message box, and the service is
			// asked instead.
			try
			{
				//Datendatei der Belegtypen gefunden
				if(System.IO.File.Exists(datafileName))
				{
					btListe = (ListViewObject3) ObjectXMLSerializer.Load(btListe, datafileName);

					btyp = (TOBelegtyp[]) btListe.Belegtypliste.ToArray( typeof(TOBelegtyp) );
				}
			}
			catch(Exception ex)
			{
				MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
				
			//Belegtypen nicht in der Datendatei enthalten: vom IBW holen
			if(btyp == null)
			{
				if(this.ibwClient == null)
					this.ibwClient = (IIBWWS) MyServiceProvider.getInstance().GetService(typeof(IIBWWS));

				try
				{
					// A list from the service is saved to the same file, so later calls read it
					// locally.
					btyp = this.ibwClient.getTOBelegTypen(berater, mandant);

					if((btyp!=null) && (datafileName!=null))
						mySaveBelegtypen(datafileName, berater, mandant, btyp);
				}
				catch(Exception ex)
				{
					MessageSingleton.getInstance().ShowErrorBox(ex.Message);
				}
			}
			return btyp;
		}
		#endregion IMyComponent members

		private void init()
		{
			// Guarded so the folder work runs only once, even though several members call init.
			if(this.isInit==true) return;

			StreamWriter sw = null;
			try
			{
				//Pfad zum Programmverzeichnis (wo BelegTransfer.EXE, HCP- Dateien etc liegen)
				this.progDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

				//Pfad zum Datenverzeichnis (Einstellungen, MandantenListe etc)
				// ApplicationData in ~\Anwendungsdaten
				string appData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
				this.dataDir = appData + Constanten.LISTEDATAFIX;
				if(!Directory.Exists(this.dataDir))
				{
					Directory.CreateDirectory(this.dataDir);
				}
			
				//Schreibtest
				string test = dataDir+"test.log";
				// Removes a leftover file; CreateText further down recreates it to prove dataDir
				// is writable, and if that throws, the catch empties dataDir so it falls back to
				// the temp path.
				if(File.Exists(test))
					File.Delete(test);

				//Einstellungen (Scanverzeichnis) aus der IXVORO.INI lesen
				try
				{
					// The same file the INI tools write: the program folder's, else the temp folder's.
					string iniPath = Path.Combine(this.progDir,"IXVORO.INI");
					if(!File.Exists(iniPath))
						iniPath = Path.Combine(Path.GetTempPath(),"IXVORO.INI");
					IniFile ini = new IniFile(iniPath);
					// A non-empty SCANDIR entry wins; otherwise scanDir becomes a scan folder
					// inside dataDir. Errors reading the INI are ignored, which leaves scanDir to
					// the temp fallback.
					string wert = ini.GetString("IXVORO", "SCANDIR");
					//vorhandene Einstellungen (Scanverzeichnis) verwenden
					if(wert!=null && !wert.Equals(""))
					{
						this.scanDir = wert;
					}
					//sonst defaultverzeichnis verwenden
					else
					{
						if(!"".Equals(this.dataDir))
						{
							if(dataDir.EndsWith("\\"))
							{
								this.scanDir = dataDir+"scan\\";
							}
							else
							{
								this.scanDir = dataDir+"\\scan\\";
							}
						}
					}
				}
				catch(Exception){}
				
				//LOG erstellen
				logDir = appData + "\\TORDEREL\\DATEN\\Belegtransfer\\LOG\\V1.0";
				// The log folder has its own fixed path under ApplicationData, independent of
				// dataDir.
				if(!Directory.Exists(logDir))
				{ Directory.CreateDirectory(logDir); }

				//Schreibtest
				sw = System.IO.File.CreateText(test);
				sw.WriteLine("Schreibtest");

				//Liste-Datei verschieben von lokalem (noroaming) nach "normales" (roaming) Anwendungsverzeichnis
				if(!System.IO.File.Exists(dataDir+"\\ListData2.xml"))
				{
					// Each file is moved only when dataDir lacks it and the local application data
					// folder has it, so files already in dataDir are never overwritten.
					string oldData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
					if(System.IO.File.Exists(oldData+"\\ListData2.xml"))
					{
						System.IO.File.Move(
							oldData+"\\ListData2.xml",
							dataDir+"\\ListData2.xml");
						sw.WriteLine("Einstellungen von: "+oldData+"\\ListData2.xml nach: "+dataDir+"\\ListData2.xml gemoved!");
					}
				}

				//Einstellungen-Datei verschieben von lokalem (noroaming) nach "normales" (roaming) Anwendungsverzeichnis
				if(!System.IO.File.Exists(dataDir+"\\Einstellungen.xml"))
				{
					string oldData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
					if(System.IO.File.Exists(oldData+"\\Einstellungen.xml"))
					{
						System.IO.File.Move(
							oldData+"\\Einstellungen.xml",
							dataDir+"\\Einstellungen.xml");
						sw.WriteLine("Einstellungen von: "+oldData+"\\Einstellungen.xml nach: "+dataDir+"\\Einstellungen.xml gemoved!");
					}
				}

				//close test
				sw.Close();
				//delete test
				File.Delete(test);
			}
			catch(Exception)
			{
				if(sw != null) { sw.Close(); }
				// progDir, logDir and scanDir keep whatever was set before the failure.
				dataDir = "";
			}

			this.tempPath = Path.GetTempPath();

			// Every empty folder falls back to the temp path, and every folder gets a trailing
			// backslash so callers can append file names directly.
			if(this.progDir.Equals("")) { this.progDir = this.tempPath; }
			if(this.logDir.Equals("")) { this.logDir = this.tempPath; }
			if(this.dataDir.Equals("")) { this.dataDir = this.tempPath; }
			if(this.scanDir.Equals("")) { this.scanDir = this.tempPath; }
			
			if(!this.dataDir.EndsWith(@"\")) { this.dataDir = this.dataDir + @"\"; }
			if(!this.logDir.EndsWith(@"\")) { this.logDir = this.logDir + @"\"; }
			if(!this.progDir.EndsWith(@"\")) { this.progDir = this.progDir + @"\"; }
			if(!this.scanDir.EndsWith(@"\")) { this.scanDir = this.scanDir + @"\"; }	

			this.isInit = true;
		}
	}
}

/*
 * Watches one folder on a background thread and queues the full paths of newly created files that
 * pass a type check. A timer then hands the queued files, one per tick, to the onDirChange
 * callback. The constructor starts the watcher thread and an idle timer. OnChanged queues paths
 * and enables the timer, and Changed events for paths already queued restart the wait. FileList is
 * shared by the watcher callbacks, the timer thread and RemoveItem. SignalStop wakes and joins the
 * watcher thread and then empties the list.
 */
using System;
using System.IO;
using System.Collections;

using TORDEREL.IXVORO.Contracts;
using System.Timers;

namespace TORDEREL.IXVORO.UPLOAD
{
  	public class Monitor 
  	{
		public System.Collections.ArrayList FileList = new System.Collections.ArrayList();
		private System.Timers.Timer LogTimer = null;

		private bool bStop = false;
		private bool bStopped = false;
		private System.Threading.AutoResetEvent oEvent = new System.Threading.AutoResetEvent(false); 
		private System.Threading.Thread oWatcher; 	
		onDirChange fireChange;

		/// <summary>
		/// Tick interval in milliseconds. It defaults to 3000 and is replaced only by a constructor
		/// value of at least 3000.
		/// </summary>
		private int waitTimeinSec = 3000; // Millisekunden		


		private string path;  
		private string berater; 
		private string mandant;
		private string m_Belegtyp;
		private string m_belegtypSollHaben;
		private string m_belegtypDebKred;
		private string auftragId; 
		private int bJobXML;
		private int bdetJobXML;

		private DateTime startTransferDate;

		  
		public Monitor(onDirChange onChange, string Berater, string Mandant, 
						string belegtyp, string belegtypSollHaben, string belegtypDebKred,
						string AuftragId, 
						string strPath, int jobxml, int detJobXML, int waitTimeMilliSekunden) 
		{
		    berater = Berater;
			mandant = Mandant;
			m_Belegtyp = belegtyp;
			m_belegtypSollHaben = belegtypSollHaben;
			m_belegtypDebKred = belegtypDebKred;
			auftragId = AuftragId;
			bJobXML = jobxml;
			bdetJobXML = detJobXML;

			path = strPath;
		    
			startTransferDate = DateTime.Now;
			if (bJobXML == Constanten.JOBXML_RDS_DMS) {
				// RDS DMS braucht etwas mehr Zeit
				waitTimeMilliSekunden = waitTimeMilliSekunden + 5000;
			}
			if (bJobXML == Constanten.JOBXML_ERECHNUNG) {
				// ZUGFeRD/ERECHNUNG braucht etwas mehr Zeit
				waitTimeMilliSekunden = waitTimeMilliSekunden + 5000;
			}

			// Example: 1000 passed for RDS DMS becomes 6000 and is used, while a plain 1000 stays
			// below 3000, so the default 3000 remains.
			if (waitTimeMilliSekunden >= 3000) {
				waitTimeinSec = waitTimeMilliSekunden;
			}


			LogTimer = new System.Timers.Timer();

			LogTimer.Elapsed += new ElapsedEventHandler(LogTimer_Elapsed); 
			// Adds to the Timer's default interval of 100 ms, so the first tick comes after
			// waitTimeinSec plus 100. ResetTimer later sets the exact value.
			LogTimer.Interval += waitTimeinSec; 
			LogTimer.AutoReset = true;
			StartTimer();
			// Starting and then disabling leaves the timer idle until OnChanged queues the first
			// file.
			EnableTimer(false);
			
			oWatcher = new System.Threading.Thread(new System.Threading.ThreadStart(SystemWatch));
			fireChange += onChange;
			oWatcher.Start(); 
		}

		/// <summary>
		/// Writes only the text to the console; level and exception are ignored.
		/// </summary>
		public static void log(LevTypes level,  string text, Exception ee)
		{
			Console.WriteLine(text);
		}
		
		
		public void EnableTimer(bool bValue) 
		{
			if (LogTimer != null) {
				LogTimer.Enabled = bValue;
			}
		}

		public void ResetTimer() 
		{
			if (LogTimer != null) {
				LogTimer.Interval = waitTimeinSec;
			}
		}

		public void StopTimer() 
		{
			if (LogTimer != null) {
				LogTimer.Stop();
			}
		}


		public void StartTimer() 
		{
			if (LogTimer != null) {
				LogTimer.Start();
			}
		}
		
		/// <summary>
		/// bStop is set before oEvent, so the woken watcher loop exits. Join waits until the
		/// FileSystemWatcher is disposed before the list is cleared. Repeated calls do nothing
		/// further.
		/// </summary>
		public void SignalStop()  
		{	  
			bStop = true;			
			
			if (!bStopped)
			{

				if (oEvent != null) 
					oEvent.Set(); 
				
				if (oWatcher != null) 
					oWatcher.Join();
		  
				RemoveAll();
			}			
			bStopped = true;		
		}

		public bool IsStopped
		{	  
			get {
				return bStopped;
			}
		}
			
		private void SystemWatch()  
		{	  
			FileSystemWatcher watcher = new FileSystemWatcher(); 
			watcher.Path = @path;
			// Subfolders are watched whenever a job XML mode above zero is set.
			if (bJobXML > 0)  {
				// wg. ClearingXML (eKonto)
				watcher.IncludeSubdirectories = true; 
			}
			else {
				watcher.IncludeSubdirectories = false;
			}
			watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite;
			watcher.Filter = "*.*";  
			watcher.Created += new FileSystemEventHandler(OnChanged);
			watcher.Changed += new FileSystemEventHandler(OnChanged);
			watcher.EnableRaisingEvents = true;
		
			// This loop only keeps the thread and the watcher alive. The events themselves run on
			// thread-pool threads.
			while (!bStop)  
			{	  
				oEvent.WaitOne(); 
			}

			// Stop file watching if we're out of the loop (signaled)  
			watcher.EnableRaisingEvents = false;

			watcher.Dispose();
			watcher = null;

			log(LevTypes.INF, @"...Ending Thread", null);
		}

		private void OnChanged(object source, FileSystemEventArgs e)  
		{
			string fullPath = e.FullPath;
			bool bKnown;
			lock (FileList.SyncRoot)
			{
				bKnown = FileList.Contains(fullPath);
			}

			// New paths are queued only from Created events, so a Changed event for an unknown
			// path is ignored. For a queued path, Changed restarts the wait.
			if (!bKnown)  
			{		  

				if (e.ChangeType == WatcherChangeTypes.Created)  
				{			
					try {
						FileInfo fi = new FileInfo(fullPath); 

						// In RDS DMS mode, a file in a subfolder is kept only if its name equals
						// the job XML file name.
						if (bJobXML == Constanten.JOBXML_RDS_DMS 
							&& !fi.DirectoryName.Equals(path))  
						{
							Console.WriteLine(fullPath);
							// Das Subdir darf nicht überwacht werden beim RDS DMS only
							if (!Constanten.JOBXMLFILE.Equals(FileUtilities.getFileName(e.Name.ToLower()))) {
								return;
							};
						}
						else 
						{
							// A file rejected by isIxvoroFile gets two seconds to settle and is kept
							// only if it still exists and passes isLogbuchFile.
							if (!FileUtilities.isIxvoroFile(fi, bJobXML)) 
							{
								System.Threading.Thread.Sleep(2000);
								if (!FileUtilities.isLogbuchFile(fi) ||
									!fi.Exists) {
									return;
								}
							}
						}					
					} catch (Exception) {
						// Any failure while inspecting the file drops the event without queuing
						// it.
						return;
					}
					
					lock (FileList.SyncRoot)
					{
						if (!FileList.Contains(fullPath))
							FileList.Add(fullPath);
					}
					
					EnableTimer(true);  
				}  
	
			}  
			else  
			{ 
				if (e.ChangeType == WatcherChangeTypes.Changed)  
				{			  
					ResetTimer();  
					return;
				}
				log(LevTypes.INF, "File already processed "+fullPath, null);
			}		
		}

	    public void RemoveItem(string ItemKey) 
	    {
			lock (FileList.SyncRoot) 
			{
				if (FileList.Contains(ItemKey)) 
				{
					FileList.Remove(ItemKey);
				}
			}
	    }

	    public void RemoveAll() 
	    {		  
			lock (FileList.SyncRoot)   
			{
				FileList.Clear();
			}
	    }

	    /// <summary>
	    /// Each tick handles at most the first queued path. A vanished file is dropped together
	    /// with its lock-extension companion. A job XML file whose lock companion exists is
	    /// dropped. Otherwise, depending on isReadProtected, the path is removed and handed to
	    /// fireChange. RemoveItem takes the same lock again, which is allowed on the same thread.
	    /// </summary>
	    private void LogTimer_Elapsed(object sender, ElapsedEventArgs e)
	    {
			lock (FileList.SyncRoot)
			{
				if (FileList.Count > 0) 
				{
					// Per the comparer's note, e-invoice batches are ordered pdf before xml.
					if (bJobXML == Constanten.JOBXML_ERECHNUNG) 
					{	// sortiert "pdf; xml"
						IComparer myComparer = new CompareFileByExtension();
						FileList.Sort(myComparer);
					}
					String strPath = (String)FileList[0];

			        FileInfo Fi = new FileInfo(strPath);
					if (!Fi.Exists) 
					{
						RemoveItem(strPath);
						
						FileInfo file = new FileInfo(strPath + Constanten.SES_SPERR_EXTENTION);
						if (file.Exists) {
							FileUtilities.DeleteFromHardDisk(strPath + Constanten.SES_SPERR_EXTENTION);
						}

						return;
					}

					if (strPath.EndsWith(Constanten.JOBXMLFILE))
					{
						FileInfo file = new FileInfo(strPath + Constanten.SES_SPERR_EXTENTION);
						if (Fi.Exists && file.Exists) 
						{
							RemoveItem(strPath);
							return;
						}
					}
					if (!isReadProtected(Fi)) 
					{
						RemoveItem(strPath);
						// With three paths queued, two remain after removal, so iZaehler is 3.
						int iZaehler = FileList.Count + 1;
						fireChange( this, berater, mandant, m_Belegtyp, 
							m_belegtypSollHaben, m_belegtypDebKred, 
							auftragId, path, strPath, 
							bJobXML, bdetJobXML, 1, iZaehler, startTransferDate );
					}

					// Restarting the interval gives the next entry a full wait. An empty list
					// disables the timer instead.
					ResetTimer();
				}
				else {
					EnableTimer(false);
				}
	        }	
	    }

		/// <summary>
		/// FileUtilities.isReadProtected tries once a second, here for up to 20 seconds, while the
		/// list lock is held, so RemoveItem and RemoveAll block meanwhile.
		/// </summary>
		private bool isReadProtected(FileInfo FullPath) {
			bool	bret;

			lock (FileList.SyncRoot)
			{
				bret = FileUtilities.isReadProtected(FullPath.FullName, 20);
			}
			return bret;
		}
	}	
}

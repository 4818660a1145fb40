/*
 * Event handlers that change the receipt files in the scan directory: scanning, removing indexing,
 * deleting, moving to another client or type, switching the shown client or type, importing,
 * exporting and resizing. Each one changes files and list items, then calls RefreshFocus or
 * reloads the whole list through LoadThumbnailList so the list matches the disk again. The same
 * part stores the window layout when the form closes, in the format DocumentTray_Load reads.
 */
using System;
using TORDEREL.IXVORO;
using TORDEREL.IXVORO.Base;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using TORDEREL.IXVORO.ServiceLib;
using TORDEREL.IXVORO.Contracts;
using TORDEREL.DMS;
using TORDEREL.DMS.Scanning;
namespace TORDEREL.DMS
{
	partial class DocumentTray
	{
		#region "Events"
		/// <summary>
		/// Scans new receipts with the template as default indexing. If the scan ended in another
		/// client or type, the form switches to that directory and reloads everything. Otherwise
		/// only the new files are added: the TIFF count is taken before the scan, and the sorted
		/// file list is read from that position on. For example, 5 files before and 8 after adds
		/// entries 5, 6 and 7. This assumes new scans sort after the existing files. The last new
		/// item is then selected.
		/// </summary>
		private void verschlagwortung1_OnScanningHandler(object sender, TORDEREL.DMS.Scanning.LeaveScanningMaskEventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> DocumentTray::verschlagwortung1_OnScanningHandler");
				Cursor.Current = Cursors.WaitCursor;
				TORDEREL.DMS.Scanning.Scanning s = new TORDEREL.DMS.Scanning.Scanning();
				// Counted before the scan so it marks where the new files start in the sorted
				// list.
				int imageCount = System.IO.Directory.Exists(m_strPath) ? System.IO.Directory.GetFiles(m_strPath,"*.tif").Length : 0;
				if(s.ScanDialog(this,false,true,false,e.getVerschlagwortungFach()))
				{
					m_objSchablone=e.getVerschlagwortungFach();
					string newPath = myComponent.getScanDir(m_objSchablone.AuftragsID,m_objSchablone.Berater,m_objSchablone.Mandant,m_objSchablone.MandantName,m_objSchablone.Belegtyp);
					this.Text="Dokumentenkorb für:  "+m_objSchablone.Berater+"/"+m_objSchablone.Mandant+"  '"+m_objSchablone.Belegtyp+"'";
					if(!newPath.Equals(m_strPath))
					{
						m_strPath = newPath;
						LoadThumbnailList();
					}
					else
					{
						string[] tifFileNameWithPath = IxvoroBase.getDirSorted(m_strPath);
						if(tifFileNameWithPath.Length > 0)
						{
							for( int i=imageCount;i<tifFileNameWithPath.Length;i++)
							{
								System.IO.FileInfo fic2 = new System.IO.FileInfo(tifFileNameWithPath[i]);
								myThumbnails.Images.Add(createThumbnail(fic2));
								ThumbnailItemWithDdma tic2 = new ThumbnailItemWithDdma(fic2.Name,0);
								tic2.ImageIndex = myThumbnails.Images.Count-1;
								tic2.TimeStamp=fic2.LastWriteTime;
								tic2.ImageCount=Imaging.GetImageCount(fic2.FullName);
								tic2.FileName = fic2.FullName;
								// New pages take the template's indexing, including its indexed
								// flag.
								tic2.IndexingObject = (VerschlagwortungFach)m_objSchablone.Clone();
								tic2.IndexingObject.IndexingExecuted=m_objSchablone.IndexingExecuted;
								
								this.thumbnail1.ThumbnailList.Items.Add(tic2);
							}
							foreach(int i in thumbnail1.ThumbnailList.SelectedIndices)
							{
								thumbnail1.ThumbnailList.Items[i].Selected=false;
							}
							thumbnail1.ThumbnailList.Items[thumbnail1.ThumbnailList.Items.Count-1].Selected=true;
							thumbnail1.ThumbnailList.Items[thumbnail1.ThumbnailList.Items.Count-1].Focused=true;
							AktuellisierenIndexObject(((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.Items[thumbnail1.ThumbnailList.Items.Count-1]).FileName,((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.Items[thumbnail1.ThumbnailList.Items.Count-1]).IndexingObject);
							RefreshFocus();						
							setAllVisible(true);
							Cursor.Current = Cursors.Default;
						}
					}
				}
				else
					Cursor.Current = Cursors.Default;
			}
			catch(Exception ex)
			{
				ScanLog.WriteLog("Exception: "+ex.Message);
				Cursor.Current = Cursors.Default;
				MessageSingleton.getInstance().ShowErrorBox(ex.Message,"TORDEREL Scan-Modul V.3.2");
			}
			finally
			{
				ScanLog.WriteLog("<-- DocumentTray::verschlagwortung1_OnScanningHandler");
				ScanLog.DeleteIndent();
			}
		}
		
		/// <summary>
		/// Removes the indexing of every selected item: deletes its ".idt" file, resets the item to
		/// a template copy with IndexingExecuted false and no indexed mark, and fills in size and
		/// page data again.
		/// </summary>
		private void verschlagwortung1_OnDeleteIndexingHandler(object sender, TORDEREL.DMS.Scanning.LeaveIndexMaskEventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> DocumentTray::verschlagwortung1_OnDeleteIndexingHandler");
				foreach(ThumbnailItemWithDdma tid in thumbnail1.ThumbnailList.SelectedItems)
				{
					if(File.Exists(tid.FileName+".idt"))
					{
						System.IO.File.Delete(tid.FileName+".idt");
					}
					// DocumentTemplate returns a new copy each time, so every item gets its own
					// object.
					tid.IndexingObject = DocumentTemplate;
					tid.IndexingObject.IndexingExecuted=false;
					tid.StateImageIndex = -1;
					AktuellisierenIndexObject(tid.FileName,tid.IndexingObject);
				}
				RefreshFocus();
			}
			catch(Exception ex)
			{
				ScanLog.WriteLog("Exception: "+ex.Message);
				MessageSingleton.getInstance().ShowErrorBox(ex.Message,"TORDEREL Scan-Modul V.3.2");
			}
			finally
			{
				ScanLog.WriteLog("<-- DocumentTray::verschlagwortung1_OnDeleteIndexingHandler");
				ScanLog.DeleteIndent();
			}
		}
		
		/// <summary>
		/// Deletes the selected receipts. It works out which item to select afterwards, removes the
		/// items, selects that item (or the first one) and refreshes, and only then deletes the
		/// files: the item before the first selected one, or, when the first item is selected, the
		/// first remaining one.
		/// </summary>
		private void thumbnail1_OnDeleteSelectedItemsHandler(object source, TORDEREL.DMS.Scanning.DeleteSelectedItemsEventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> DocumentTray::thumbnail1_OnDeleteSelectedItemsHandler");
				this.Cursor=Cursors.WaitCursor;

				int hindex = thumbnail1.ThumbnailList.SelectedIndices[0];
				if(hindex>0)
				{
					m_intAktIndex=hindex-1;
					if(((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.Items[hindex-1]).IndexingObject==null)
					{
						((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.Items[hindex-1]).IndexingObject=(VerschlagwortungFach)((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.Items[hindex]).IndexingObject.Clone();
					}
				}
				else if(thumbnail1.ThumbnailList.Items.Count>1)
				{
					if(((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.Items[hindex]).IndexingObject==null)
						m_intAktIndex=-1;
					else
						m_intAktIndex=0;
				}
				else
					m_intAktIndex=-1;
				
				// The preview is cleared before the files are deleted.
				atala21.ShowDocument("");
				// File names are collected before the items are removed, since the files are only
				// deleted after the list is updated.
				string[] filenames = new string[thumbnail1.ThumbnailList.SelectedItems.Count];
				int j=0;
				foreach(ThumbnailItemWithDdma oItem in thumbnail1.ThumbnailList.SelectedItems)
				{
					filenames[j]=oItem.Text;
					j++;
					oItem.Remove();
				}
				if(m_intAktIndex>-1 && thumbnail1.ThumbnailList.Items.Count>m_intAktIndex)
				{
					thumbnail1.ThumbnailList.Items[m_intAktIndex].Selected=true;
					thumbnail1.ThumbnailList.Items[m_intAktIndex].Focused=true;
				}
				else
				{
					if(thumbnail1.ThumbnailList.Items.Count>0)
					{
						thumbnail1.ThumbnailList.Items[0].Selected=true;
						thumbnail1.ThumbnailList.Items[0].Focused=true;
					}
					else
					{
						setAllVisible(false);
					}
				}
				verschlagwortung1.StateChanged=false;
				RefreshFocus();
				// Each file is deleted on its own; a failure is reported for that file and the
				// rest are still deleted.
				for(int i=0;i<j;i++)
				{
					try
					{
						IxvoroBase.DeleteFile(m_strPath+filenames[i]);
					}
					catch(Exception ex)
					{
						ScanLog.WriteLog("Exception: "+ex.Message);
						MessageSingleton.getInstance().ShowErrorBox("Die Datei:\r\n"+m_strPath+filenames[i]+" konnte nicht gelöscht werden!","TORDEREL Scan-Modul V.3.2");
					}
				}
				this.Cursor=Cursors.Default;
			}
			catch(Exception ex)
			{
				this.Cursor=Cursors.Default;
				ScanLog.WriteLog("Exception: "+ex.Message);
				MessageSingleton.getInstance().ShowErrorBox(ex.Message,"TORDEREL Scan-Modul V.3.2");
			}
			finally
			{
				ScanLog.WriteLog("<-- DocumentTray::thumbnail1_OnDeleteSelectedItemsHandler");
				ScanLog.DeleteIndent();							
			}
		}

		/// <summary>
		/// Moves the selected receipts to another client or receipt type chosen in frmAblegen. A
		/// cancelled dialog or a null target directory ends without changes, and the current
		/// directory as target is refused. Items are removed and the first remaining one selected
		/// before the files move. On the first failed move the list is reloaded from disk so it
		/// again matches the files, and the remaining files stay where they are.
		/// </summary>
		private void thumbnail1_OnAblegenHandler(object sender, TORDEREL.DMS.Scanning.LeaveIndexMaskEventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> DocumentTray::thumbnail1_OnDeleteSelectedItemsHandler");

				string ablegeDirectory=null;
				if(this.thumbnail1.ThumbnailList.SelectedItems.Count==0)
				{
					MessageSingleton.getInstance().ShowErrorBox("Sie müssen zuerst einen Beleg auswählen!","TORDEREL Scan-Modul V.3.2");
					return;
				}
				else
				{
					using frmAblegen daDialog = new frmAblegen();
					daDialog.InitDialog(this,m_objSchablone.Belegtyp,m_objSchablone.Berater,m_objSchablone.Mandant);
					if(daDialog.ok)
					{
						ablegeDirectory = myComponent.getScanDir(daDialog.getselectedAuftragsID(),daDialog.getZielBerater(),daDialog.getZielMandant(),daDialog.getMandantName(),daDialog.getBelegtyp());
						if(ablegeDirectory==null)
							return;
					}
					else
						return;
				}
				if(m_strPath.Equals(ablegeDirectory))
				{
					ScanLog.WriteLog("Sie haben den aktuellen Mandanten bzw. Belegtyp ausgewählt!");
					MessageSingleton.getInstance().ShowErrorBox("Sie haben den aktuellen Mandanten bzw. Belegtyp ausgewählt!","TORDEREL Scan-Modul V.3.2");
					return;
				}
				atala21.ShowDocument("");
				string[] filenames = new string[thumbnail1.ThumbnailList.SelectedItems.Count];
				int j=0;
				foreach(ThumbnailItemWithDdma oItem in thumbnail1.ThumbnailList.SelectedItems)
				{
					filenames[j]=oItem.Text;
					j++;
					oItem.Remove();
				}

				if(thumbnail1.ThumbnailList.Items.Count>0)
				{
					thumbnail1.ThumbnailList.Items[0].Selected=true;
					thumbnail1.ThumbnailList.Items[0].Focused=true;
				}
				else
				{
					setAllVisible(false);
				}
				verschlagwortung1.StateChanged=false;
				RefreshFocus();
				for(int i=0;i<j;i++)
				{
					try
					{
						IxvoroBase.MoveFile(m_strPath+filenames[i],ablegeDirectory);
					}
					catch(Exception ex)
					{
						ScanLog.WriteLog("Exception: "+ex.Message);
						MessageSingleton.getInstance().ShowErrorBox("Die Datei:\r\n"+m_strPath+filenames[i]+" konnte nicht verschoben werden!","TORDEREL Scan-Modul V.3.2");
						setAllVisible(true);
						LoadThumbnailList();
						break;
					}
				}
				this.Cursor=Cursors.Default;
			}
			catch(Exception ex)
			{
				ScanLog.WriteLog("Exception: "+ex.Message);
				MessageSingleton.getInstance().ShowErrorBox(ex.Message,"TORDEREL Scan-Modul V.3.2");
			}
			finally
			{
				ScanLog.WriteLog("<-- DocumentTray::thumbnail1_OnDeleteSelectedItemsHandler");
				ScanLog.DeleteIndent();							
			}
		}
		/// <summary>
		/// Shows or hides the actions of both panels and the preview together.
		/// </summary>
		private void setAllVisible(bool flag)
		{
			this.thumbnail1.SetAllButtons(flag);
			this.verschlagwortung1.setAllButtons(flag);
			this.atala21.Visible=flag;
		}
		/// <summary>
		/// Switches the form to another client or receipt type chosen in frmBestandsAuswahl. Cancel
		/// or a null directory returns at once, and choosing the current directory is refused.
		/// Otherwise the template's keys are updated, client, name and type are written to the
		/// registry for the next start, and the list is reloaded from the new directory.
		/// </summary>
		private void verschlagwortung1_OnFilterHandler(object sender, TORDEREL.DMS.Scanning.LeaveScanningMaskEventArgs e)
		{
			m_objSchablone=e.getVerschlagwortungFach();
			using frmBestandsAuswahl bAuswahl = new frmBestandsAuswahl();
			bAuswahl.InitDialog(this,"Belegtyp filtern",false,m_objSchablone.Belegtyp,m_objSchablone.Berater,m_objSchablone.Mandant);
			string newPath = null;
			if(bAuswahl.ok)
			{
				newPath = myComponent.getScanDir(bAuswahl.getselectedAuftragsID(),bAuswahl.getBerater(),bAuswahl.getMandant(),bAuswahl.getMandantName(), bAuswahl.getBelegtyp());
				if(newPath==null)
					return;
			}
			else
				return;
			if(m_strPath.Equals(newPath))
			{
				ScanLog.WriteLog("Sie haben den aktuellen Mandanten bzw. Belegtyp ausgewählt!");
				MessageSingleton.getInstance().ShowErrorBox("Sie haben den aktuellen Mandanten bzw. Belegtyp ausgewählt!","TORDEREL Scan-Modul V.3.2");
				return;
			}
			m_objSchablone.Belegtyp=bAuswahl.getBelegtyp();
			m_objSchablone.Berater=bAuswahl.getBerater();
			m_objSchablone.Mandant=bAuswahl.getMandant();
			m_objSchablone.MandantName=bAuswahl.getMandantName();
			m_objSchablone.AuftragsID=bAuswahl.getselectedAuftragsID();
			myRegistry.WriteUserSubkey(REGKEY_BERATER,bAuswahl.getBerater());
			myRegistry.WriteUserSubkey(REGKEY_MANDANT,bAuswahl.getMandant());
			myRegistry.WriteUserSubkey(REGKEY_NAME,bAuswahl.getMandantName());
			myRegistry.WriteUserSubkey(REGKEY_BELEGTYP,bAuswahl.getBelegtyp());
			this.Text="Dokumentenkorb für:  "+m_objSchablone.Berater+"/"+m_objSchablone.Mandant+"  '"+m_objSchablone.Belegtyp+"'";
			m_strPath = newPath;
			LoadThumbnailList();
		}
		/// <summary>
		/// Scanning and filtering from the buttons reuse the panel handlers with the template as
		/// input.
		/// </summary>
		private void btnScannen_Click(object sender, System.EventArgs e)
		{
			verschlagwortung1_OnScanningHandler(sender, new TORDEREL.DMS.Scanning.LeaveScanningMaskEventArgs(m_objSchablone));
		}
		private void btnFilter_Click(object sender, System.EventArgs e)
		{
			verschlagwortung1_OnFilterHandler(sender, new TORDEREL.DMS.Scanning.LeaveScanningMaskEventArgs(m_objSchablone));
		}
		/// <summary>
		/// The batch upload DLL is loaded and its service looked up only on the first click; later
		/// clicks reuse the cached service.
		/// </summary>
		private void btnProtokoll_Click(object sender, System.EventArgs e)
		{
            if (myProgrammStart == null)
            {
                MyServiceProvider.getInstance().LoadDll(Application.StartupPath, "TORDEREL.IXVORO.BatchUploadStarter.dll");
                myProgrammStart = (IProgrammStart)MyServiceProvider.getInstance().GetService(typeof(IProgrammStart));
            }
            myProgrammStart.ShowProtokoll(this, "Sendeprotokoll Scanmodul", m_objSchablone.Berater, m_objSchablone.Mandant,m_objSchablone.AuftragsID);
        }
		private void cmdAbbrechen_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// Stores the layout read by DocumentTray_Load as
		/// "width;height;panelWidth;maximized;listView". A maximized window is first set back to
		/// normal, so the stored size is the normal window size and the maximized state goes into
		/// its own flag. For example, a maximized window with normal size 1024 x 768, a 200-pixel
		/// panel and no list view gives "1024;768;200;true;false".
		/// </summary>
		private void DocumentTray_Closed(object sender, System.EventArgs e)
		{
			bool maxFlag;
			if(this.WindowState==System.Windows.Forms.FormWindowState.Maximized)
			{
				maxFlag=true;
				this.WindowState=System.Windows.Forms.FormWindowState.Normal;
			}
			else
			{
				maxFlag=false;
			}
			string myLastDocumentKorb = this.Width.ToString(CultureInfo.InvariantCulture)+";"+this.Height.ToString(CultureInfo.InvariantCulture)+";"+this.panel2.Width+";";
			if(maxFlag)
			{
				myLastDocumentKorb+="true";
			}
			else
			{
				myLastDocumentKorb+="false";
			}
			if(this.thumbnail1.getListeView())
			{
				myLastDocumentKorb+=";true";
			}
			else
			{
				myLastDocumentKorb+=";false";
			}
			myRegistry.WriteUserSubkey("LastDocumentkorb",myLastDocumentKorb);						
		}
		private void btnEinstellungen_Click(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Clears every selection and focus and leaves only "select all" enabled.
		/// </summary>
		private void thumbnail1_OnAlleAbwaehlenHandler(object sender,TORDEREL.DMS.Scanning.SelectThumbnailItemEventArgs e)
		{
			foreach(ThumbnailItemWithDdma tid in thumbnail1.ThumbnailList.Items)
			{
				tid.Selected=false;
				tid.Focused=false;
			}
			thumbnail1.EnableBindWithPrevious(false);
			thumbnail1.EnableBind(false);
			thumbnail1.EnableUnbind(false);
			thumbnail1.EnableUp(false);
			thumbnail1.EnableDown(false);
			thumbnail1.EnablePrevious(false);
			thumbnail1.EnableNext(false);
			thumbnail1.EnableAlleAuswaehlen(true);
			thumbnail1.EnableDelete(false);
			thumbnail1.EnableAblegen(false);
			thumbnail1.EnableScaling(false);
			thumbnail1.EnableExport(false);
		}
		/// <summary>
		/// Selects every item; only actions for many items stay enabled: merge, delete, move and
		/// export, but not split, reordering, navigation or resize.
		/// </summary>
		private void thumbnail1_OnAlleAuswaehlenHandler(object sender,TORDEREL.DMS.Scanning.SelectThumbnailItemEventArgs e)
		{
			foreach(ThumbnailItemWithDdma tid in thumbnail1.ThumbnailList.Items)
			{
				tid.Selected=true;
				tid.Focused=true;
			}
			thumbnail1.EnableBindWithPrevious(false);
			thumbnail1.EnableBind(true);
			thumbnail1.EnableUnbind(false);
			thumbnail1.EnableUp(false);
			thumbnail1.EnableDown(false);
			thumbnail1.EnablePrevious(false);
			thumbnail1.EnableNext(false);
			thumbnail1.EnableDelete(true);
			thumbnail1.EnableAblegen(true);
			thumbnail1.EnableScaling(false);
			thumbnail1.EnableAlleAuswaehlen(false);
			thumbnail1.EnableExport(true);
		}
		/// <summary>
		/// Imports receipts into the template's directory. The chosen source folder is remembered
		/// for the next import even when nothing was imported; only a successful import reloads the
		/// list.
		/// </summary>
		private void btnImportieren_Click(object sender, System.EventArgs e)
		{
			string ablegeDirectory = myComponent.getScanDir(m_objSchablone.AuftragsID,m_objSchablone.Berater,m_objSchablone.Mandant,m_objSchablone.MandantName,m_objSchablone.Belegtyp);
			BelegImport bImport = new BelegImport();
			bImport.Init(m_objSchablone.Berater,m_objSchablone.Mandant,m_objSchablone.Belegtyp,ablegeDirectory,this.initDir);

			bImport.ShowDialog(this);

			initDir=bImport.txtQuellVerzeichnis.Text;
			bImport.Dispose();
			if(bImport.bIsImported)
			{
				LoadThumbnailList();
				RefreshFocus();
			}
		}
		/// <summary>
		/// Exports the selected receipts through BelegExport. Names are collected first, and an
		/// error while collecting is reported and the dialog opens with what was collected. After
		/// an export that leaves no TIFFs in the directory, the directory is deleted with all its
		/// content, thumb folder included, and the form closes; otherwise the list is reloaded.
		/// </summary>
		private void thumbnail1_OnExportItemEventHandler(object sender, TORDEREL.DMS.Scanning.SelectThumbnailItemEventArgs e)
		{
			string[] items = null;
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> DocumentTray::thumbnail1_OnExportItemEventHandler");

				items = new string[thumbnail1.ThumbnailList.SelectedItems.Count];
				int j=0;
				foreach(ThumbnailItemWithDdma oItem in thumbnail1.ThumbnailList.SelectedItems)
				{
					items[j]=oItem.Text;
					j++;
				}
				
			}
			catch(Exception ex)
			{
				ScanLog.WriteLog("Exception: "+ex.Message);
				MessageSingleton.getInstance().ShowErrorBox(ex.Message,"TORDEREL Scan-Modul V.3.2");
			}
			finally
			{
				ScanLog.WriteLog("<-- DocumentTray::thumbnail1_OnExportItemEventHandler");
				ScanLog.DeleteIndent();							
			}

			string ablegeDirectory = myComponent.getScanDir(m_objSchablone.AuftragsID,m_objSchablone.Berater,m_objSchablone.Mandant,m_objSchablone.MandantName,m_objSchablone.Belegtyp);
			BelegExport2 bExport = new BelegExport2();
			bExport.Init(m_objSchablone.Berater,m_objSchablone.Mandant,m_objSchablone.Belegtyp,ablegeDirectory,items);

			bExport.ShowDialog(this);
			bExport.Dispose();

			if(bExport.m_isExported)
			{
				int i=System.IO.Directory.GetFiles(ablegeDirectory,"*.tif").Length;
				if(i==0)
				{
					System.IO.Directory.Delete(ablegeDirectory,true);
					Close();
					return;
				}
				LoadThumbnailList();
				RefreshFocus();
			}
			
		}

		/// <summary>
		/// Resizes one receipt through frmImageResize; more than one selected item is refused.
		/// After a confirmed resize the cached thumbnail is deleted and rebuilt through the ImgX
		/// path into the same image-list slot, so the item's ImageIndex stays valid, and its size
		/// and page data are filled in again.
		/// </summary>
		private void thumbnail1_OnScalingItemEventHandler(object sender, TORDEREL.DMS.Scanning.SelectThumbnailItemEventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Thumbnail::Skalieren");
				if(thumbnail1.ThumbnailList.SelectedItems.Count>1)
				{
					MessageSingleton.getInstance().ShowErrorBox("Die Bildgrößenanpassung ist nur für einen Beleg zulässig!","TORDEREL Scan-Modul V.3.2");
					return;
				}
				Cursor.Current=Cursors.WaitCursor;
				ThumbnailItemWithDdma myThumbnail = (ThumbnailItemWithDdma)thumbnail1.ThumbnailList.SelectedItems[0];
				frmImageResize skalierung = new frmImageResize();
				skalierung.init(null,new System.IO.FileInfo(myThumbnail.FileName),myThumbnail.FileName);
				skalierung.ShowDialog(this);
				bool isAbbrechen=skalierung.isAbbrechen;
				skalierung.Dispose();
				if(!isAbbrechen)
				{
					FileInfo fiScale = new System.IO.FileInfo(myThumbnail.FileName);
					System.IO.File.Delete(fiScale.DirectoryName+"\\thumb\\"+fiScale.Name);
					myThumbnails.Images[myThumbnail.ImageIndex]=createThumbnail_Atalasoft(fiScale);
					AktuellisierenIndexObject(myThumbnail.FileName,myThumbnail.IndexingObject);
					this.RefreshFocus();
				}
			}
			catch(Exception ex)
			{
				ScanLog.WriteLog("Exception: "+ex.Message);
				MessageSingleton.getInstance().ShowErrorBox(ex.Message,"TORDEREL Scan-Modul V.3.2");
			}
			finally
			{
				ScanLog.WriteLog("<-- Thumbnail::Skalieren");
				ScanLog.DeleteIndent();							
			}
		}

        private void thumbnail1_Load(object sender, EventArgs e)
        {

        }
		#endregion		//Events
	}
}

/*
 * Shows every TIFF file of one scan directory as a thumbnail list, with a preview pane and an
 * indexing panel bound to the current selection. LoadThumbnailList rebuilds the image list and the
 * list items from disk, reusing or creating small thumbnail files in a thumb subfolder. Selection
 * changes, merges, splits and loads all end in RefreshFocus, which only restarts a timer; the Tick
 * handler then updates the preview, settles pending index edits, loads each item's indexing object
 * on demand and enables the actions that fit the selection. m_objSchablone is the shared template
 * that seeds items that have no indexing yet.
 */
using System;
using TORDEREL.IXVORO;
using TORDEREL.IXVORO.Base;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Data;
using System.Globalization;

using TORDEREL.IXVORO.Contracts;
using TORDEREL.IXVORO.ServiceLib;
using TORDEREL.DMS.Base;
using TORDEREL.DMS.Scanning;
using ImgX6;

namespace TORDEREL.DMS
{
	[ComVisible(false)]
    public partial class DocumentTray : System.Windows.Forms.Form
	{
		/// <summary>
		/// Registry value names that the filter handler writes when the user switches to another
		/// client or receipt type.
		/// </summary>
		private const string REGKEY_BERATER = "ScanDialogBerater";
		private const string REGKEY_MANDANT = "ScanDialogMandant";
		private const string REGKEY_NAME = "ScanDialogMandantname";
		private const string REGKEY_BELEGTYP = "ScanDialogBelegtyp";
        private const string REGKEY_AUFTRAGID = "ScanDialogAuftragID";

		[StructLayout(LayoutKind.Sequential)]
		public struct WindowPlacement
		{
			public int length;
			public int flags;
			public int showCmd;
			public System.Drawing.Point minPosition;
			public System.Drawing.Point maxPosition;
			public Rectangle normalPosition;
		}
		[DllImport("user32.dll")] 
		private static extern bool GetWindowPlacement(IntPtr window, ref DocumentTray.WindowPlacement position); 

		/// <summary>
		/// Backing list for the thumbnail view's LargeImageList. Each list item's ImageIndex points
		/// into it, so entries are appended or replaced in place and only cleared together with the
		/// items in LoadThumbnailList.
		/// </summary>
		private System.Windows.Forms.ImageList myThumbnails;
		/// <summary>
		/// Single ImgX instance used for the fallback thumbnail path; it holds one imported image
		/// at a time, so its calls must not overlap.
		/// </summary>
		private ImgX objImage;
		/// <summary>
		/// Template indexing data: cloned into items that have no indexing yet, passed to the scan,
		/// filter, move, import and export dialogs, and replaced with the panel's data whenever
		/// indexing is saved.
		/// </summary>
		private TORDEREL.DMS.Scanning.VerschlagwortungFach m_objSchablone;
		/// <summary>
		/// Current scan directory. File names from the list are appended to it directly, so it is
		/// expected to end in a backslash, as the Path setter ensures.
		/// </summary>
		private string m_strPath;
		private DocumentColl m_objDocColl;
		/// <summary>
		/// Index of the item to reselect after a delete; -1 means none.
		/// </summary>
		private int m_intAktIndex;
		/// <summary>
		/// Set while OnSelectedThumbnailChange runs, so that a nested call returns at once.
		/// </summary>
		private bool bIsSelected;
		private int THUMBNAIL_WIDTH = 95;
		private int THUMBNAIL_HEIGHT = 120;
		/// <summary>
		/// Width of the left thumbnail panel; the default 175 is replaced by the stored width in
		/// DocumentTray_Load.
		/// </summary>
		private int THUMBNAIL_SIZE=175;
		/// <summary>
		/// Source folder last chosen in the import dialog, offered again on the next import.
		/// </summary>
		private string initDir="";

        private IMyComponent myComponent = (IMyComponent)MyServiceProvider.getInstance().GetService(typeof(IMyComponent));
		/// <summary>
		/// The getter hands out a new object carrying only six template fields (Berater, Mandant,
		/// AuftragsID, Belegtyp, RegisterText, RegisterID), so the caller can change it without
		/// touching the template and gets default values for date, amount, notes and the rest.
		/// </summary>
		public VerschlagwortungFach DocumentTemplate
		{
			get
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> DocumentTray::Schablone (Property get)");
				VerschlagwortungFach oIndexObject=new VerschlagwortungFach();
				oIndexObject.Berater=m_objSchablone.Berater;
				oIndexObject.Mandant=m_objSchablone.Mandant;
				oIndexObject.AuftragsID=m_objSchablone.AuftragsID;
				oIndexObject.Belegtyp=m_objSchablone.Belegtyp;
				oIndexObject.RegisterText=m_objSchablone.RegisterText;
				oIndexObject.RegisterID=m_objSchablone.RegisterID;
				ScanLog.WriteLog("<-- DocumentTray::Schablone (Property get)");
				ScanLog.DeleteIndent();
				return oIndexObject;
			}
			set
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> DocumentTray::Schablone (Property set)");
				if(m_objSchablone==null)
				{
					m_objSchablone=new VerschlagwortungFach();
				}
				if(value!=null)
				{
					m_objSchablone.Berater=value.Berater;
					m_objSchablone.Mandant=value.Mandant;
					m_objSchablone.AuftragsID=value.AuftragsID;
					m_objSchablone.Belegtyp=value.Belegtyp;
					m_objSchablone.RegisterText=value.RegisterText;
					m_objSchablone.RegisterID=value.RegisterID;
				}
				else
				{
					// A null value loads the template from the user's "Indexing" registry string:
					// semicolon-terminated fields in the fixed order Mandant, Belegtyp,
					// Belegdatum, BelegWaehrung, BelegNummer, BelegBezeichnung, BelegNotiz,
					// Berater, RegisterText, RegisterID, BelegBetrag, Posteingang flag,
					// AuftragsID. Every field, the last one included, needs its trailing ';',
					// since each step cuts up to the next ';' and drops it. An absent or empty
					// value leaves the template as it is.
					string strReadScanDialogInit = myRegistry.ReadUserSubKey("Indexing");
					if(strReadScanDialogInit!=null && strReadScanDialogInit.Length>0)
					{
						m_objSchablone.Mandant=strReadScanDialogInit.Substring(0,strReadScanDialogInit.IndexOf(";"));
						strReadScanDialogInit=strReadScanDialogInit.Substring(strReadScanDialogInit.IndexOf(";")+1);
						m_objSchablone.Belegtyp=strReadScanDialogInit.Substring(0,strReadScanDialogInit.IndexOf(";"));
						strReadScanDialogInit=strReadScanDialogInit.Substring(strReadScanDialogInit.IndexOf(";")+1);
						// DateTime.Parse runs under the current culture, so the stored date must
						// match the user's date format.
						m_objSchablone.Belegdatum=DateTime.Parse(strReadScanDialogInit.Substring(0,strReadScanDialogInit.IndexOf(";")));
						strReadScanDialogInit=strReadScanDialogInit.Substring(strReadScanDialogInit.IndexOf(";")+1);
						m_objSchablone.BelegWaehrung=strReadScanDialogInit.Substring(0,strReadScanDialogInit.IndexOf(";"));
						strReadScanDialogInit=strReadScanDialogInit.Substring(strReadScanDialogInit.IndexOf(";")+1);
						m_objSchablone.BelegNummer=strReadScanDialogInit.Substring(0,strReadScanDialogInit.IndexOf(";"));
						strReadScanDialogInit=strReadScanDialogInit.Substring(strReadScanDialogInit.IndexOf(";")+1);
						m_objSchablone.BelegBezeichnung=strReadScanDialogInit.Substring(0,strReadScanDialogInit.IndexOf(";"));
						strReadScanDialogInit=strReadScanDialogInit.Substring(strReadScanDialogInit.IndexOf(";")+1);
						m_objSchablone.BelegNotiz=strReadScanDialogInit.Substring(0,strReadScanDialogInit.IndexOf(";"));
						strReadScanDialogInit=strReadScanDialogInit.Substring(strReadScanDialogInit.IndexOf(";")+1);
						m_objSchablone.Berater=strReadScanDialogInit.Substring(0,strReadScanDialogInit.IndexOf(";"));
						strReadScanDialogInit=strReadScanDialogInit.Substring(strReadScanDialogInit.IndexOf(";")+1);
						m_objSchablone.RegisterText=strReadScanDialogInit.Substring(0,strReadScanDialogInit.IndexOf(";"));
						strReadScanDialogInit=strReadScanDialogInit.Substring(strReadScanDialogInit.IndexOf(";")+1);
						m_objSchablone.RegisterID=strReadScanDialogInit.Substring(0,strReadScanDialogInit.IndexOf(";"));
						strReadScanDialogInit=strReadScanDialogInit.Substring(strReadScanDialogInit.IndexOf(";")+1);
						m_objSchablone.BelegBetrag=strReadScanDialogInit.Substring(0,strReadScanDialogInit.IndexOf(";"));
						strReadScanDialogInit=strReadScanDialogInit.Substring(strReadScanDialogInit.IndexOf(";")+1);
						string isPosteingang=strReadScanDialogInit.Substring(0,strReadScanDialogInit.IndexOf(";"));
						// Only the exact text "1" marks the receipt as incoming mail; any other
						// value, including "true", gives false.
						if("1".Equals(isPosteingang))
						{
							m_objSchablone.Posteingang=true;
						}
						else
						{
							m_objSchablone.Posteingang=false;
						}
						strReadScanDialogInit=strReadScanDialogInit.Substring(strReadScanDialogInit.IndexOf(";")+1);
						m_objSchablone.AuftragsID=strReadScanDialogInit.Substring(0,strReadScanDialogInit.IndexOf(";"));
					}
				}
				ScanLog.WriteLog("<-- DocumentTray::Schablone (Property set");	
				ScanLog.DeleteIndent();
			}
		}

		public DocumentColl DocumentCollection
		{
			get
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> DocumentTray::DocumentColl (Property get)");
				ScanLog.WriteLog("<-- DocumentTray::DocumentColl (Property get)");
				ScanLog.DeleteIndent();
				return m_objDocColl;
			}
			set
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> DocumentTray::DocumentColl (Property set)");
				m_objDocColl=value;
				ScanLog.WriteLog("<-- DocumentTray::DocumentColl (Property set)");
				ScanLog.DeleteIndent();
			}
		}

		/// <summary>
		/// An empty value keeps the previous path, and a backslash is added when missing; for
		/// example "C:\Scan\M1" becomes "C:\Scan\M1\".
		/// </summary>
		public string Path
		{
			set
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> DocumentTray::Path (Property set");
				if(value.Length!=0)
				{
					m_strPath=value;
				}
				if(m_strPath.Substring(m_strPath.Length-1,1)!="\\")
				{
					m_strPath+="\\";
				}
				ScanLog.WriteLog("<-- DocumentTray::Path (Property set)");
				ScanLog.DeleteIndent();
			}
		}

        private IMyRegistry myRegistry = (IMyRegistry)MyServiceProvider.getInstance().GetService(typeof(IMyRegistry));

		private Image.GetThumbnailImageAbort myCallback;
		/// <summary>
		/// Builds the dialog for the client and receipt type in objDocument. The template is set
		/// before InitializeComponent, and the scan directory comes from getScanDir with the same
		/// five keys that the scan, filter, move and import handlers use later. The thumbnails
		/// themselves are only loaded in DocumentTray_Load.
		/// </summary>
		public DocumentTray(VerschlagwortungFach objDocument)
		{
			ScanLog.AddIndent();
			ScanLog.WriteLog("--> DocumentTray::DocumentTray");
			// GetThumbnailImage requires an abort delegate; one instance is created here and
			// reused for every thumbnail.
			myCallback =  new Image.GetThumbnailImageAbort(ThumbnailCallback);
			objImage=new ImgXClass();
			objImage.Register("licensee@mail.example","IMGX-LICENSE-KEY");
			m_objSchablone = null;
			DocumentTemplate=objDocument;
			InitializeComponent();
			Cursor.Current = Cursors.WaitCursor;
			this.Cursor=Cursors.WaitCursor;
			myThumbnails = new ImageList();
			m_objDocColl = new DocumentColl();
			// Goes through the Path setter, so the trailing backslash is added here.
			Path=myComponent.getScanDir(objDocument.AuftragsID,objDocument.Berater,objDocument.Mandant,objDocument.MandantName,objDocument.Belegtyp);
			this.Text="Dokumentenkorb für:  "+objDocument.Berater+"/"+objDocument.Mandant+"  '"+objDocument.Belegtyp+"'";
			// No item is marked for reselection yet.
			m_intAktIndex = -1;
			ScanLog.WriteLog("<-- DocumentTray::DocumentTray");
			ScanLog.DeleteIndent();
		}
		
		/// <summary>
		/// Returning false tells GetThumbnailImage never to abort.
		/// </summary>
		private bool ThumbnailCallback()
		{
			ScanLog.AddIndent();
			ScanLog.WriteLog("--> DocumentTray::ThumbnailCallback");
			ScanLog.WriteLog("<-- DocumentTray::ThumbnailCallback");
			ScanLog.DeleteIndent();
			return false;
		}
		/// <summary>
		/// Rebuilds the whole list from m_strPath. Items start with no indexing object; timer1_Tick
		/// loads it when the item is first selected. The finally block runs on every path, the
		/// early return for a missing directory included: it updates the object count and, if
		/// nothing is selected, selects the last item and starts a refresh, or disables all actions
		/// when the list is empty.
		/// </summary>
		private void LoadThumbnailList()
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> DocumentTray::BindThumbnailListWithData");
				Cursor.Current = Cursors.WaitCursor;
				this.Cursor=Cursors.WaitCursor;

				this.thumbnail1.ThumbnailList.Clear();
				ArrayList al = new ArrayList();
				// A missing directory means nothing was scanned for this client and type yet: all
				// actions are disabled and the preview is hidden.
				if(!Directory.Exists(m_strPath))
				{
					this.thumbnail1.SetAllButtons(false);
					this.verschlagwortung1.setAllButtons(false);
					this.cmdDMS.Enabled=false;
					atala21.Visible=false;	
					this.Cursor=Cursors.Default;
					return;
				}
				this.verschlagwortung1.setAllButtons(true);
				this.thumbnail1.SetAllButtons(true);
				this.cmdDMS.Enabled=true;
				atala21.Visible=true;
				// The progress dialog is closed on both the normal and the exception path.
				ProgressManager.CreateProgressDialog();
				ProgressManager.DialogTitle="Dokumente laden";
				ProgressManager.CancelVisible=false;
				ProgressManager.ShowProgressDialog(null);
				Application.DoEvents();
				DirectoryInfo di= new DirectoryInfo(m_strPath);
				FileInfo[] files = di.GetFiles("*.tif");
				// Sorted by name as IxvoroBase.getDirSorted sorts: the directory order is not defined everywhere.
				Array.Sort(files, delegate(FileInfo a, FileInfo b) { return string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase); });
				foreach(FileInfo fi in files)
				{
					// Only *.tif files without the System attribute are listed; the thumb
					// subfolder is not searched, since GetFiles reads only the top directory.
					if ((fi.Attributes & System.IO.FileAttributes.System) != System.IO.FileAttributes.System)
						al.Add(fi);
				}
				myThumbnails.Images.Clear();
				if(al.Count>0)
				{
					int i = 0;
					// Image list and item indexes are kept in step: the file at position i gets
					// thumbnail i. For example, the third file gets ImageIndex 2.
					this.thumbnail1.ThumbnailList.LargeImageList=this.myThumbnails;
					myThumbnails.ImageSize=new Size(THUMBNAIL_WIDTH,THUMBNAIL_HEIGHT);
					ProgressManager.AddProgress(new ProgressData[al.Count],0);
					ProgressManager.CurrentProgressData=new ProgressData("Bitte warten.\nDie Dokumente werden geladen...");
					foreach(FileInfo fic in al)
					{
						myThumbnails.Images.Add(createThumbnail(fic));
						ThumbnailItemWithDdma tic = new ThumbnailItemWithDdma(fic.Name,0);
						tic.ImageIndex = i;
						// Left null on purpose: timer1_Tick fills it from the template and the
						// file's stored indexing when the item is first selected.
						tic.IndexingObject = null;
						tic.FileName = fic.FullName;
						tic.TimeStamp = fic.LastWriteTime;
						tic.ImageCount = Imaging.GetImageCount(tic.FileName);
						// A ".idt" file next to the TIFF marks the receipt as already indexed;
						// state image 0 shows that mark and sending is enabled.
						if(File.Exists(fic.FullName+".idt"))
						{
							tic.StateImageIndex=0;
							this.cmdDMS.Enabled=true;
							this.cmdDMS.Focus();
						}
						this.thumbnail1.ThumbnailList.Items.Add(tic);
						ProgressManager.PerformStep();
						i++;
					}
				}
				ProgressManager.CloseProgressDialog();
			}
			catch(Exception ex)
			{
				ScanLog.WriteLog("Exception: "+ex.Message);
				ProgressManager.CloseProgressDialog();
				MessageSingleton.getInstance().ShowErrorBox(ex.Message);
			}
			finally
			{
				ScanLog.WriteLog("<-- DocumentTray::BindThumbnailListWithData");
				ScanLog.DeleteIndent();
				this.thumbnail1.FillNumberOfObjects();
				this.thumbnail1.ThumbnailList.Show();
				thumbnail1.ThumbnailList.Select();
				// With nothing selected, the last item is selected so the preview and indexing
				// panel show something after loading.
				if(thumbnail1.ThumbnailList.SelectedItems.Count==0 && thumbnail1.ThumbnailList.Items.Count>0)
				{
					thumbnail1.ThumbnailList.Items[thumbnail1.ThumbnailList.Items.Count-1].Selected=true;
					thumbnail1.ThumbnailList.Items[thumbnail1.ThumbnailList.Items.Count-1].Focused=true;
					RefreshFocus();
				}
				else if(thumbnail1.ThumbnailList.Items.Count==0)
				{
					this.thumbnail1.SetAllButtons(false);
					this.verschlagwortung1.setAllButtons(false);
					this.cmdDMS.Enabled=false;
					this.atala21.Visible=false;	
				}
				this.Cursor=Cursors.Default;
			}
		}
		
		/// <summary>
		/// Returns a thumbnail for one receipt. A cached file in the thumb subfolder wins.
		/// Otherwise GDI+ loads the TIFF, scales it to 95 x 120 and saves the result as the new
		/// cache entry. GDI+ reports unreadable formats as OutOfMemoryException, which hands the
		/// file to the ImgX path. Any other error is logged and rethrown to LoadThumbnailList's
		/// handler.
		/// </summary>
		private System.Drawing.Image createThumbnail(System.IO.FileInfo datei)
		{
			// From the file's own folder: System.Drawing reads and writes the cache under exactly
			// this name, without the path mapping that the managed file calls get under Mono.
			string strThumbnail = System.IO.Path.Combine(System.IO.Path.Combine(datei.DirectoryName,"thumb"),datei.Name);
			Image thumb = null;
			Image bmp = null;
			try 
			{
				if(File.Exists(strThumbnail))
				{
					// Image.FromFile keeps the file open until the returned image is disposed, so
					// the cached thumbnail stays locked while it is in the image list.
					return Image.FromFile(strThumbnail,true);
				}
				try
				{
					bmp= Image.FromFile(datei.FullName,true);
				}
				catch(OutOfMemoryException ooe)
				{
					ScanLog.WriteLog("OutOfMemoryException in createThumbnail(): "+ooe.Message+", Datei: "+datei.FullName);
					return createThumbnail_Atalasoft(datei);
				}
				if(bmp==null)
				{
					bmp = Image.FromFile(System.IO.Path.Combine(myComponent.getProgDir(),"NoThumbnail.gif"));
					thumb = bmp.GetThumbnailImage(THUMBNAIL_WIDTH,THUMBNAIL_HEIGHT,myCallback,IntPtr.Zero);
				}
				else
				{
					thumb = bmp.GetThumbnailImage(THUMBNAIL_WIDTH,THUMBNAIL_HEIGHT,myCallback,IntPtr.Zero);
					if(!Directory.Exists(m_strPath+"thumb\\"))
					{
						Directory.CreateDirectory(m_strPath+"thumb\\");
					}
					// Saved only after the thumb folder exists; the next load takes the
					// cached-file branch.
					thumb.Save(strThumbnail);
				}
				bmp.Dispose();
				return thumb;
			}
			catch(Exception ex)
			{
				ScanLog.WriteLog("Exception: "+ex.Message+", Datei: "+datei.FullName);
				if(bmp!=null)
				{
					bmp.Dispose();
				}
				throw (ex);
			}
		}
		/// <summary>
		/// Thumbnail fallback through ImgX: imports the receipt (or the NoThumbnail.gif placeholder
		/// when ImgX also runs out of memory), resizes it within 95 x 120 keeping its proportions,
		/// and caches it as an LZW TIFF. Images with at most two colours are written as 1-bit black
		/// and white, the rest as 24-bit RGB. Any failure returns the placeholder instead of
		/// rethrowing, so the caller always gets an image unless the placeholder itself cannot be
		/// loaded.
		/// </summary>
		private System.Drawing.Image createThumbnail_Atalasoft(System.IO.FileInfo datei)
		{
			string strThumbnail = System.IO.Path.Combine(System.IO.Path.Combine(datei.DirectoryName,"thumb"),datei.Name);
			try 
			{
				if(File.Exists(strThumbnail))
				{
					return Image.FromFile(strThumbnail);
				}
				try
				{
					objImage.Import.FromFile(datei.FullName,0,"");
				}
				catch(OutOfMemoryException ooe)
				{
					ScanLog.WriteLog("OutOfMemoryException in createThumbnail_Atalasoft: "+ooe.Message+", Datei: "+datei.FullName);
					objImage.Import.FromFile(System.IO.Path.Combine(myComponent.getProgDir(),"NoThumbnail.gif"),0,"");
				}
				objImage.Effects.Resize(THUMBNAIL_WIDTH,THUMBNAIL_HEIGHT,ImgX_ResizeMethods.imgResizeConstrain,"");
				if(!Directory.Exists(m_strPath+"thumb\\"))
				{
					Directory.CreateDirectory(m_strPath+"thumb\\");
				}
				if(objImage.Images[0].Colors<=2)
				{
					objImage.TIFCompression=ImgX_TIFCompressionTypes.imgTIFCompressionLZW;
					objImage.Images[0].set_ImageType("",ImgX_ImageTypes.imgSTDBlackAndWhite);
					objImage.Export.ToFile(strThumbnail,ImgX_FileSaveTypes.imgTIFF,1,false);
				}
				else
				{
					objImage.TIFCompression=ImgX_TIFCompressionTypes.imgTIFCompressionLZW;
					objImage.Images[0].set_ImageType("",ImgX_ImageTypes.imgSTDRGB);
					objImage.Export.ToFile(strThumbnail,ImgX_FileSaveTypes.imgTIFF,24,false);
				}
				// Reads back the file just written, so the returned image is the cached version.
				return Image.FromFile(strThumbnail);
			}
			catch(Exception ex)
			{
				ScanLog.WriteLog("Exception: "+ex.Message+", Datei: "+datei.FullName);
				return new System.Drawing.Bitmap(System.IO.Path.Combine(myComponent.getProgDir(),"NoThumbnail.gif"));
			}
		}
		private System.Drawing.Bitmap createThumbnail3(System.IO.FileInfo datei)
		{
			string strThumbnail = m_strPath+"thumb\\"+datei.Name;
			int MY_WIDTH = 150;
			int MY_HEIGHT = 150;
			try			
			{
				if(File.Exists(strThumbnail))
				{
					return new System.Drawing.Bitmap(strThumbnail);
				}
				Image thumb = new Bitmap(MY_WIDTH, MY_HEIGHT);
				Image bmp = new Bitmap(datei.FullName);
				float scale; 
				RectangleF thumbnailRect;
				if(bmp.Width > bmp.Height)
				{
					scale = (float)(MY_WIDTH-50)/bmp.Width;
					float mh = (float) bmp.Height * scale;
					thumbnailRect= new RectangleF ((MY_WIDTH-50 -mh)/2,0,MY_WIDTH,mh);
				}
				else
				{ 
					scale = (float)(MY_HEIGHT-50)/bmp.Height;
					float mw = (float) bmp.Width * scale;
					thumbnailRect= new RectangleF (0,(MY_HEIGHT-50 -mw)/2,mw,MY_HEIGHT);
				}
			
				Graphics g = Graphics.FromImage(thumb);

				g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic; 
				g.DrawImage (bmp, thumbnailRect, new RectangleF(0,0,bmp.Width,bmp.Height), GraphicsUnit.Pixel); 
				g.Dispose(); 
				bmp.Dispose();
				if(!Directory.Exists(m_strPath+"thumb\\"))
				{
					Directory.CreateDirectory(m_strPath+"thumb\\");
				}
				thumb.Save(strThumbnail);
				return (System.Drawing.Bitmap)thumb;
			}
			catch(Exception ex)
			{
				ScanLog.WriteLog("Exception: "+ex.Message);
				return new System.Drawing.Bitmap(System.IO.Path.Combine(myComponent.getProgDir(),"NoThumbnail.gif"));
			}
		}
		/// <summary>
		/// Debounce: each call restarts the 200 ms timer, so a burst of selection changes leads to
		/// a single timer1_Tick after the last one.
		/// </summary>
		private void RefreshFocus()
		{
            
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> DocumentTray::RefreshFocus");
				Console.WriteLine("RefreshFocus");
				timer1.Stop();
				timer1.Start();
			}
			catch
			{
				ScanLog.WriteLog("Exception: ");
			}
			finally
			{
				ScanLog.WriteLog("<-- DocumentTray::RefreshFocus");
				ScanLog.DeleteIndent();
			}
		}
		/// <summary>
		/// Hands the whole form to the transfer service. A false result closes the dialog;
		/// otherwise the form is enabled again and stays open.
		/// </summary>
		private void cmdDMS_Click(object sender, System.EventArgs e)
		{
			IBelegtransferScanning myBelegtransferScanning = (IBelegtransferScanning)MyServiceProvider.getInstance().GetService(typeof(IBelegtransferScanning));
			bool flag = myBelegtransferScanning.DatenSenden(this);
			
			if(flag==false)
			{
				Close();
			}
			this.Enabled=true;
		}

        private IProgrammStart myProgrammStart=null;
        private void showProtokoll()
		{
		}
		private void cmdHilfe_Click(object sender, System.EventArgs e)
		{
            IMyComponent myComponent = (IMyComponent)MyServiceProvider.getInstance().GetService(typeof(IMyComponent));
            // The program directory is joined by plain concatenation, so getProgDir has to return
            // a path ending in a separator.
            TORDEREL.DMS.Base.Help.Show(this.Handle, myComponent.getProgDir() + "Scan-Modul.chm", 8);
		}
		/// <summary>
		/// Restores the stored layout while the form is hidden, then loads the thumbnails and shows
		/// the form. The registry value reads "width;height;panelWidth;maximized;listView". For
		/// example, "1024;768;200;true;false" gives a 1024 x 768 window, a 200-pixel thumbnail
		/// panel, a maximized start and no list view. Any parse error is shown in a message box and
		/// the form stays hidden.
		/// </summary>
		private void DocumentTray_Load(object sender, System.EventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> DocumentTray::DocumentTray_Load");
				Visible=false;
					string myLastDocumentKorb = myRegistry.ReadUserSubKey("LastDocumentkorb");
					if(myLastDocumentKorb==null || myLastDocumentKorb.Length==0)
					{
						// Default for the first start: 860 x 600, the default panel width and not
						// maximized, with no list-view field.
						myLastDocumentKorb = "860;600;"+THUMBNAIL_SIZE+";false";
					}
					int myWidth = int.Parse(myLastDocumentKorb.Substring(0,myLastDocumentKorb.IndexOf(";")),CultureInfo.InvariantCulture);
					myLastDocumentKorb=myLastDocumentKorb.Substring(myLastDocumentKorb.IndexOf(";")+1);
					// When the rest holds no further ';', one is appended so the next Substring up
					// to ';' still finds an end; for the default, "600;175;false" keeps its ';',
					// while a later "false" becomes "false;".
					if(myLastDocumentKorb.IndexOf(";")==-1)
					{
						myLastDocumentKorb+=";";
					}
					int myHeight = int.Parse(myLastDocumentKorb.Substring(0,myLastDocumentKorb.IndexOf(";")),CultureInfo.InvariantCulture);
					
					// The stored size is clamped to the working area of the current screen and the
					// window is then centred in it. For example, a stored width of 1600 on a
					// 1280-pixel working area gives 1280 and Left 0.
					if(Screen.GetWorkingArea(this).Width>=myWidth)
					{
						this.Width = myWidth;
					}
					else
					{
						this.Width = Screen.GetWorkingArea(this).Width;
					}
					if(Screen.GetWorkingArea(this).Height>=myHeight)
					{
						this.Height = myHeight;
					}
					else
					{
						this.Height = Screen.GetWorkingArea(this).Height;
					}
					this.Left=Screen.GetWorkingArea(this).Left+(Screen.GetWorkingArea(this).Width-this.Width)/2;
					this.Top=Screen.GetWorkingArea(this).Top+(Screen.GetWorkingArea(this).Height-this.Height)/2;
					myLastDocumentKorb=myLastDocumentKorb.Substring(myLastDocumentKorb.IndexOf(";")+1);
					// The panel width field is optional: when nothing follows the height,
					// THUMBNAIL_SIZE keeps its default.
					if(!("".Equals(myLastDocumentKorb)))
					{
						THUMBNAIL_SIZE=int.Parse(myLastDocumentKorb.Substring(0,myLastDocumentKorb.IndexOf(";")),CultureInfo.InvariantCulture);
						myLastDocumentKorb=myLastDocumentKorb.Substring(myLastDocumentKorb.IndexOf(";")+1);
						if(myLastDocumentKorb.IndexOf(";")==-1)
						{
							myLastDocumentKorb+=";";
						}
					}
					bool maxFlag=false;
					if("true".Equals(myLastDocumentKorb.Substring(0,myLastDocumentKorb.IndexOf(";"))))
					{
						maxFlag=true;
					}
					myLastDocumentKorb=myLastDocumentKorb.Substring(myLastDocumentKorb.IndexOf(";")+1);
					// Only the exact text "true" in the last field switches the thumbnail control
					// to list view; the default string has no such field.
					if("true".Equals(myLastDocumentKorb))
					{
						this.thumbnail1.setListeView(true);
					}

				// The left panel is docked again at the stored width and the splitter placed right
				// after it; the splitter only becomes usable here, after the width is known.
				statusBar1.SendToBack();
				this.panel2.Dock=DockStyle.Left;
				this.panel2.Width=THUMBNAIL_SIZE;
				this.thumbnail1.Dock=DockStyle.Fill;
				this.splitter2.Left=THUMBNAIL_SIZE;
				this.splitter2.Dock=DockStyle.Left;
				this.splitter2.Cursor=Cursors.VSplit;
				this.splitter2.Enabled=true;
				this.splitter2.Visible=true;

				LoadThumbnailList();

				// The window state is applied after loading so a maximized window first appears
				// with its list already filled.
				if(maxFlag)
				{
					this.WindowState=System.Windows.Forms.FormWindowState.Maximized;
				}
				else
				{
					this.WindowState=System.Windows.Forms.FormWindowState.Normal;
				}
               
				this.Visible=true;
				this.Cursor=Cursors.Default;
			}
			catch(Exception ex)
			{
				ScanLog.WriteLog("Exception: "+ex.Message);
				MessageSingleton.getInstance().ShowErrorBox(ex.Message,"TORDEREL Scan-Modul V.3.2");
			}
			finally
			{
				ScanLog.WriteLog("<-- DocumentTray::DocumentTray_Load");
				ScanLog.DeleteIndent();							
			}
		}
		/// <summary>
		/// Help errors are only logged; no message box is shown.
		/// </summary>
		private void DocumentTray_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> Scaneinstellung::Scaneinstellung_HelpRequested");
                TORDEREL.DMS.Base.Help.ShowDirect(this.Handle, myComponent.getProgDir() + "Scan-Modul.chm", 8, ref hlpevent);
			}
			catch(Exception ex)
			{
				ScanLog.WriteLog("Exception in DocumentTray_HelpRequested (nicht schlimm): "+ex.Message);
			}
			finally
			{
				ScanLog.WriteLog("<-- Scaneinstellung::Scaneinstellung_HelpRequested");
				ScanLog.DeleteIndent();							
			}
		}

		/// <summary>
		/// Runs before the focused control sees the key (the form has KeyPreview on). Ctrl+B merges
		/// the selection, Ctrl+U splits, Ctrl+D deletes, Ctrl+Add merges with the previous item;
		/// Ctrl+C is swallowed without action. Without Ctrl, F7 and F8 move to the previous and the
		/// next item.
		/// </summary>
		private void DocumentTray_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> DocumentTray::DocumentTray_KeyDown");
				if(e.Control)
				{
					switch(e.KeyCode)
					{
						case Keys.C:
							break;
						case Keys.B:
							thumbnail1.BindThumbnails();
							e.Handled=true;
							break;
						case Keys.U:
							thumbnail1.UnbindThumbnail();
							e.Handled=true;
							break;
						case Keys.D:
							thumbnail1.DeleteThumbnails();
							e.Handled=true;
							break;
						case Keys.Add:
							thumbnail1.BindWithPreviousThumbnail();
							e.Handled=true;
							break;
						default:
							break;
					}
				}
				else
				{
					switch(e.KeyCode)
					{
						case Keys.F7:
							// F7 does nothing on the first item and F8 nothing on the last, so the
							// selection never leaves the list.
							if(thumbnail1.ThumbnailList.Items.Count>0 && thumbnail1.ThumbnailList.FocusedItem!=thumbnail1.ThumbnailList.Items[0])
								thumbnail1.SelectItem(false);
							e.Handled=true;
							break;
						case Keys.F8:
							if(thumbnail1.ThumbnailList.Items.Count>0 && thumbnail1.ThumbnailList.FocusedItem!=thumbnail1.ThumbnailList.Items[thumbnail1.ThumbnailList.Items.Count-1])
							thumbnail1.SelectItem(true);
							e.Handled=true;
							break;
						default:
							break;
					}

				}
			}
			catch(Exception ex)
			{
				ScanLog.WriteLog("Exception: "+ex.Message);
				MessageSingleton.getInstance().ShowErrorBox(ex.Message,"TORDEREL Scan-Modul V.3.2");
			}
			finally
			{
				ScanLog.WriteLog("<-- DocumentTray::DocumentTray_KeyDown");
				ScanLog.DeleteIndent();							
			}
		}
		/// <summary>
		/// Merges multi-page TIFFs. In bind-with-previous mode each selected file is appended to
		/// the file just before it, their page counts are added, and the selected file and its item
		/// are removed, leaving the earlier item selected. Otherwise all selected files are bound
		/// into the first selected one, in selection order. For example, three selected receipts
		/// with 2, 1 and 3 pages become one item of 6 pages. The merged item's size and page data
		/// are then refreshed.
		/// </summary>
		private void thumbnail1_OnAppendSelectedItemsHandler(object source, TORDEREL.DMS.Scanning.AppendSelectedItemsEventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> DocumentTray::thumbnail1_OnAppendSelectedItemsHandler");
				this.Cursor=Cursors.WaitCursor;

				if(e.BindWithPrevious)
				{
					foreach(int i in thumbnail1.ThumbnailList.SelectedIndices)
					{
						// A failure on one pair is only logged, so the remaining selected items
						// are still processed.
						try
						{
							TORDEREL.DMS.Scanning.Imaging bi = new Imaging();
							bi.Bind(m_strPath+thumbnail1.ThumbnailList.Items[i-1].Text,m_strPath+thumbnail1.ThumbnailList.Items[i].Text);
							((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.Items[i]).IndexingObject=null;
							((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.Items[i-1]).ImageCount = ((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.Items[i-1]).ImageCount+((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.Items[i]).ImageCount;
							IxvoroBase.DeleteFile(m_strPath+thumbnail1.ThumbnailList.Items[i].Text);
							thumbnail1.ThumbnailList.Items[i].Remove();
							
							thumbnail1.ThumbnailList.Items[i-1].Selected=true;
							thumbnail1.ThumbnailList.Items[i-1].Focused=true;
							AktuellisierenIndexObject(m_strPath+thumbnail1.ThumbnailList.Items[i-1].Text,((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.Items[i-1]).IndexingObject);
						}
						catch(Exception ecx)
						{
							ScanLog.WriteLog("Exception in thumbnail1_OnAppendSelectedItemsHandler: "+ecx.Message);
						}
					}
				}
				else
				{
					// Full paths in selection order; BindAll receives them as a list, and the
					// first selected item keeps the merged file.
					ArrayList oList = new System.Collections.ArrayList();
					foreach(ThumbnailItemWithDdma objItem in thumbnail1.ThumbnailList.SelectedItems)
					{
						oList.Add(m_strPath+objItem.Text);
					}
					Imaging bi = new Imaging();
					bi.BindAll(oList);
					foreach(ThumbnailItemWithDdma objItem in thumbnail1.ThumbnailList.SelectedItems)
					{
						// Every selected item after the first adds its page count to the first,
						// loses its indexing, and has its file and list entry removed.
						if(objItem.Index!=thumbnail1.ThumbnailList.SelectedItems[0].Index)
						{
							((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.SelectedItems[0]).ImageCount = ((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.SelectedItems[0]).ImageCount+objItem.ImageCount;
							objItem.IndexingObject=null;
							IxvoroBase.DeleteFile(m_strPath+objItem.Text);
							objItem.Remove();
						}
					}
					thumbnail1.ThumbnailList.SelectedItems[0].Selected=true;
					thumbnail1.ThumbnailList.SelectedItems[0].Focused=true;
					AktuellisierenIndexObject(m_strPath+thumbnail1.ThumbnailList.SelectedItems[0].Text,((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.SelectedItems[0]).IndexingObject);
				}
		
				RefreshFocus();
				this.Cursor=Cursors.Default;
			}
			catch(Exception ex)
			{
				ScanLog.WriteLog("Exception: "+ex.Message);
				MessageSingleton.getInstance().ShowErrorBox(ex.Message,"TORDEREL Scan-Modul V.3.2");
			}
			finally
			{
				ScanLog.WriteLog("<-- DocumentTray::thumbnail1_OnAppendSelectedItemsHandler");
				ScanLog.DeleteIndent();							
			}
		}
		
		/// <summary>
		/// Splits each selected multi-page TIFF into single pages. Every page becomes a new item
		/// inserted directly after the original, with a copy of its indexing, its timestamp, an
		/// image count of 1 and no indexed mark. The original file and item are then removed,
		/// leaving the first page at the original position and selected. For example, a 3-page file
		/// at index 4 gives pages at 4, 5 and 6. The selected item needs an indexing object, which
		/// timer1_Tick supplies when an item is selected.
		/// </summary>
		private void thumbnail1_OnUnbindSelectedItemsHandler(object source, TORDEREL.DMS.Scanning.UnbindSelectedItemsEventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> DocumentTray::thumbnail1_OnUnbindSelectedItemsHandler");
				this.Cursor=Cursors.WaitCursor;
				foreach(int i in thumbnail1.ThumbnailList.SelectedIndices)
				{
					Imaging bi = new Imaging();
					VerschlagwortungFach oldBi = new VerschlagwortungFach();
					// A copy is taken before the split so that every page can get its own clone of
					// the original's indexing.
					oldBi = (VerschlagwortungFach)((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.Items[i]).IndexingObject.Clone();
					// IndexingExecuted is set explicitly next to the clone so every page keeps the
					// original's indexed flag.
					oldBi.IndexingExecuted=((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.Items[i]).IndexingObject.IndexingExecuted;
					ArrayList oList = bi.Unbind(m_strPath+thumbnail1.ThumbnailList.Items[i].Text);
					int counter=1;
					foreach(string strfile in oList)
					{
						System.IO.FileInfo fi = new FileInfo(strfile);
						myThumbnails.Images.Add(createThumbnail(fi));
						ThumbnailItemWithDdma tic = new ThumbnailItemWithDdma(fi.Name,0);
						tic.IndexingObject=(VerschlagwortungFach)oldBi.Clone();
						tic.IndexingObject.IndexingExecuted=oldBi.IndexingExecuted;
						// Each page's thumbnail is appended to the image list, so its index is the
						// list's last position.
						tic.ImageIndex=myThumbnails.Images.Count-1;
						tic.TimeStamp = ((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.Items[i]).TimeStamp;
						tic.FileName = fi.FullName;
						tic.ImageCount=1;
						tic.StateImageIndex=-1;
						// i+counter puts the pages directly after the original in page order: i+1,
						// i+2 and so on.
						this.thumbnail1.ThumbnailList.Items.Insert(i+counter,tic);
						counter++;
					}
					((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.Items[i]).IndexingObject=null;
					IxvoroBase.DeleteFile(m_strPath+thumbnail1.ThumbnailList.Items[i].Text);
					thumbnail1.ThumbnailList.Items.RemoveAt(i);
					thumbnail1.ThumbnailList.Items[i].Selected=true;
					thumbnail1.ThumbnailList.Items[i].Focused=true;
					AktuellisierenIndexObject(m_strPath+thumbnail1.ThumbnailList.Items[i].Text,((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.Items[i]).IndexingObject);
					RefreshFocus();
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
				ScanLog.WriteLog("<-- DocumentTray::thumbnail1_OnUnbindSelectedItemsHandler");
				ScanLog.DeleteIndent();							
			}
		}
		
		/// <summary>
		/// Moves the selection by one item. It first clears every selection, then steps from the
		/// focused item: Direction true moves to the next item, false to the previous one, and
		/// nothing moves past either end. With e null, only the selection is cleared.
		/// </summary>
		private void thumbnail1_OnSelectThumbnailItemHandler(object source, TORDEREL.DMS.Scanning.SelectThumbnailItemEventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> DocumentTray::thumbnail1_OnSelectThumbnailItemHandler");

				foreach(int i in thumbnail1.ThumbnailList.SelectedIndices)
				{
					thumbnail1.ThumbnailList.Items[i].Selected=false;
				}
				int aktIndex=thumbnail1.ThumbnailList.FocusedItem.Index;
				if(aktIndex>-1)
				{
					if(e!=null)
					{
						if(e.Direction)
						{
							if(aktIndex<thumbnail1.ThumbnailList.Items.Count-1)
								aktIndex++;
						}
						else //DOWN
						{
							if(aktIndex>0)
								aktIndex--;
						}
						thumbnail1.ThumbnailList.Items[aktIndex].Selected=true;
						thumbnail1.ThumbnailList.Items[aktIndex].Focused=true;
					}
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
				ScanLog.WriteLog("<-- DocumentTray::thumbnail1_OnSelectThumbnailItemHandler");
				ScanLog.DeleteIndent();							
			}
		}

		private void thumbnail1_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> DocumentTray::thumbnail1_HelpRequested");
			}
			catch(Exception ex)
			{
				ScanLog.WriteLog("Exception: "+ex.Message);
				MessageSingleton.getInstance().ShowErrorBox(ex.Message,"TORDEREL Scan-Modul V.3.2");
			}
			finally
			{
				ScanLog.WriteLog("<-- DocumentTray::thumbnail1_HelpRequested");
				ScanLog.DeleteIndent();							
			}
		}

		/// <summary>
		/// Saves the indexing panel's data for every selected item, marks each as indexed (state
		/// image 0 and IndexingExecuted), and copies the data into the template so the next
		/// unindexed items start from it. Unless the first selected item is the last one, the
		/// selection then moves to the item after the first selected one. For example, with index 3
		/// selected in a list of 10, index 4 is selected next.
		/// </summary>
		private void verschlagwortung1_OnLeaveVerschlagwortungHandler(object source, TORDEREL.DMS.Scanning.LeaveIndexMaskEventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> DocumentTray::verschlagwortung1_OnLeaveVerschlagwortungHandler");
				foreach(ThumbnailItemWithDdma objItem in thumbnail1.ThumbnailList.SelectedItems)
				{
                    verschlagwortung1.IndexingBase.WriteFile(objItem.FileName);
					objItem.StateImageIndex=0;
                    objItem.IndexingObject.IndexingExecuted=true;
				}
				if(thumbnail1.ThumbnailList.SelectedItems.Count>0)
				{
					// Clone rather than reference, so later edits in the panel do not change the
					// template.
					m_objSchablone=(VerschlagwortungFach)verschlagwortung1.IndexingBase.Clone();
				
					if(((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.Items[thumbnail1.ThumbnailList.Items.Count-1]) != thumbnail1.ThumbnailList.SelectedItems[0])
					{
						int i = thumbnail1.ThumbnailList.SelectedIndices[0];
						foreach(ThumbnailItemWithDdma objItem in thumbnail1.ThumbnailList.SelectedItems)
						{
							objItem.Selected=false;
						}
						// Only the item after the first selected one is chosen, however many were
						// selected.
						thumbnail1.ThumbnailList.Items[i+1].Selected=true;
						thumbnail1.ThumbnailList.Items[i+1].Focused=true;
						RefreshFocus();
						verschlagwortung1.SetFocus();
					}
				}
		
			}
			catch(Exception ex)
			{
				ScanLog.WriteLog("Exception: "+ex.Message);
				MessageSingleton.getInstance().ShowErrorBox(ex.Message,"TORDEREL Scan-Modul V.3.2");
			}
			finally
			{
				ScanLog.WriteLog("<-- DocumentTray::verschlagwortung1_OnLeaveVerschlagwortungHandler");
				ScanLog.DeleteIndent();
			}
		}
		
		private void verschlagwortung1_OnOcrPossibleHandler(object source, TORDEREL.DMS.Scanning.OcrPossibleEventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> DocumentTray::OnOcrPossibleHandler");

			}
			catch(Exception ex)
			{
				ScanLog.WriteLog("Exception: "+ex.Message);
				MessageSingleton.getInstance().ShowErrorBox(ex.Message,"TORDEREL Scan-Modul V.3.2");
			}
			finally
			{
				ScanLog.WriteLog("<-- DocumentTray::verschlagwortung1_OnOcrPossibleHandler");
				ScanLog.DeleteIndent();							
			}

		}
		
		private void verschlagwortung1_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> DocumentTray::verschlagwortung1_HelpRequested");
			}
			catch(Exception ex)
			{
				ScanLog.WriteLog("Exception: "+ex.Message);
				MessageSingleton.getInstance().ShowErrorBox(ex.Message,"TORDEREL Scan-Modul V.3.2");
			}
			finally
			{
				ScanLog.WriteLog("<-- DocumentTray::verschlagwortung1_HelpRequested");
				ScanLog.DeleteIndent();							
			}
		}

		/// <summary>
		/// Runs once per RefreshFocus burst and syncs everything with the current selection. In
		/// order, it shows the focused or first selected file in the preview; it settles unsaved
		/// edits for the previously selected items; it makes sure the first selected item has
		/// indexing and size data; it hands the selection to the indexing panel; and it enables or
		/// disables the thumbnail actions for 0, 1 or several selected items.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> DocumentTray::timer1_Tick");
				// Stopped first so one RefreshFocus gives exactly one refresh.
				timer1.Stop();
				if(thumbnail1.ThumbnailList.FocusedItem!=null)
				{
					atala21.Visible=true;
					// The focused item is previewed only while it is selected; otherwise the first
					// selected item is shown, or nothing changes when none is selected.
					if(thumbnail1.ThumbnailList.FocusedItem.Selected)
						atala21.ShowDocumentEx(m_strPath+thumbnail1.ThumbnailList.FocusedItem.Text,this.ActiveControl);
					else
						if(thumbnail1.ThumbnailList.SelectedItems.Count>0)
						atala21.ShowDocumentEx(m_strPath+thumbnail1.ThumbnailList.SelectedItems[0].Text,this.ActiveControl);
				}
				int selectCount = thumbnail1.ThumbnailList.SelectedItems.Count;

				
				// Pending edits belong to the items that were selected before
				// (OldSelectedIndices). Yes accepts them: each is marked indexed, its backup is
				// dropped and its data is written to its file; the first one's data becomes the
				// template. Any other answer restores each item from IndexingBackup with the backup's
				// indexed flag.
				if(verschlagwortung1.StateChanged)
				{
					if(MessageSingleton.getInstance().ShowYesNoCancelAbfrageBox("Die Verschlagwortung des bisherigen Elements ist geändert worden. Wollen Sie die Änderung übernehmen?")==DialogResult.Yes)
					{
						verschlagwortung1.IndexingBase.IndexingExecuted=true;
						foreach(int i in verschlagwortung1.OldSelectedIndices)
						{
							((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.Items[i]).IndexingObject.IndexingBackup=null;
							((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.Items[i]).IndexingObject.IndexingExecuted=true;
							thumbnail1.ThumbnailList.Items[i].StateImageIndex=0;
							((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.Items[i]).IndexingObject.WriteFile(m_strPath+thumbnail1.ThumbnailList.Items[i].Text);
						}
						// OldSelectedIndices holds the indexes as objects, so the first one is
						// turned into an int through its text form.
						m_objSchablone = (VerschlagwortungFach)((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.Items[int.Parse(verschlagwortung1.OldSelectedIndices[0].ToString(),CultureInfo.InvariantCulture)]).IndexingObject.Clone();
						this.cmdDMS.Enabled=true;
					}
					else
					{
						foreach(int i in verschlagwortung1.OldSelectedIndices)
						{

							bool flag = ((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.Items[i]).IndexingObject.IndexingBackup.IndexingExecuted;
							((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.Items[i]).IndexingObject=(VerschlagwortungFach)((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.Items[i]).IndexingObject.IndexingBackup.Clone();
							((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.Items[i]).IndexingObject.IndexingExecuted=flag;
						}
					}
				}
				if(selectCount>=1)
				{
					this.thumbnail1.ThumbnailList.EnsureVisible(thumbnail1.ThumbnailList.FocusedItem.Index);
					// Indexing is loaded on demand: a clone of the template, overlaid by ReadFile
					// with the data stored for this file.
					if(((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.SelectedItems[0]).IndexingObject==null)
					{
						((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.SelectedItems[0]).IndexingObject=(VerschlagwortungFach)m_objSchablone.Clone();
						string filename = ((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.SelectedItems[0]).FileName;
						((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.SelectedItems[0]).IndexingObject.ReadFile(filename);
					}
					// An empty size marks an object whose file data (size, resolution, pages) has
					// not been filled in yet.
					if(((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.SelectedItems[0]).IndexingObject.Groesse.Length==0)
					{
						
						AktuellisierenIndexObject(((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.SelectedItems[0]).FileName,((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.SelectedItems[0]).IndexingObject);
					}
					verschlagwortung1.IndexingBase=((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.SelectedItems[0]).IndexingObject;
					ArrayList IndexingbaseList = new ArrayList();
					ArrayList IndexingIndexList = new ArrayList();
					string strFilename="";
					// One selected item: only its index and file name go to the panel. Several:
					// all indexes are passed, and every item after the first is added to
					// IndexingbaseList; items that are not indexed yet get a fresh template copy
					// first.
					if(selectCount==1)
					{
						IndexingIndexList.Add(thumbnail1.ThumbnailList.SelectedIndices[0]);
						strFilename=((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.SelectedItems[0]).FileName;
                        thumbnail1.EnableScaling(true);
					}
					else
					{ 
						bool firstMarked=true;
						foreach(ThumbnailItemWithDdma tid in thumbnail1.ThumbnailList.SelectedItems)
						{
							IndexingIndexList.Add(tid.Index);
							if(!firstMarked)
							{
								if(tid.IndexingObject==null || tid.IndexingObject.IndexingExecuted==false)
								{
									tid.IndexingObject=(VerschlagwortungFach)m_objSchablone.Clone();
								}
								IndexingbaseList.Add(tid.IndexingObject);
							}
							firstMarked=false;
						}
					}
					thumbnail1.EnableScaling(false);
					verschlagwortung1.InitIndexing(ref IndexingbaseList,IndexingIndexList,strFilename);
				}
				else
					verschlagwortung1.StateChanged=false;
				// Several items selected: merging is allowed only when every selected file is a
				// TIFF, while splitting and merge-with-previous are off. Up and down are disabled
				// when the selection includes the first or the last item, and previous or next
				// when the focus is at that end.
				if(selectCount>1)
				{
					verschlagwortung1.Enabled=true;
					setAllVisible(true);
                    thumbnail1.EnableScaling(false);
					verschlagwortung1.SetPropertiesText("Mehrfachauswahl");
					foreach(ThumbnailItemWithDdma tid in thumbnail1.ThumbnailList.SelectedItems)
					{
						if(System.IO.Path.GetExtension(tid.FileName).ToUpper()!=".TIF")
						{
							thumbnail1.EnableBind(false);
							break;
						}
					}
					thumbnail1.EnableBindWithPrevious(false);
					thumbnail1.EnableUnbind(false);
					if(thumbnail1.ThumbnailList.Items[0].Selected)
						thumbnail1.EnableUp(false);
					if(thumbnail1.ThumbnailList.Items[thumbnail1.ThumbnailList.Items.Count-1].Selected)
						thumbnail1.EnableDown(false);

					if(thumbnail1.ThumbnailList.FocusedItem==thumbnail1.ThumbnailList.Items[0])
						thumbnail1.EnablePrevious(false);
					else
						if(thumbnail1.ThumbnailList.FocusedItem==thumbnail1.ThumbnailList.Items[thumbnail1.ThumbnailList.Items.Count-1])
						thumbnail1.EnableNext(false);
					
				}
				else
				{
					// One item selected: splitting needs a TIFF with more than one page;
					// merge-with-previous needs this item and the one before it to be TIFFs; up
					// and down are enabled according to the item's position, as are previous and
					// next for the focused item.
					if(selectCount==1)
					{
						verschlagwortung1.Enabled=true;
						verschlagwortung1.SetPropertiesText("für:          "+this.thumbnail1.ThumbnailList.SelectedItems[0].Text);
						setAllVisible(true);
						thumbnail1.EnableBind(false);
                        thumbnail1.EnableScaling(true);
						new Imaging();
						if(((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.SelectedItems[0]).ImageCount>1)
						{
							if(System.IO.Path.GetExtension(((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.SelectedItems[0]).FileName.ToUpper())==".TIF")
								thumbnail1.EnableUnbind(true);
							else
								thumbnail1.EnableUnbind(false);
						}
						else
							thumbnail1.EnableUnbind(false);
						if(((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.SelectedItems[0])==thumbnail1.ThumbnailList.Items[0])
						{
							thumbnail1.EnableBindWithPrevious(false);
							thumbnail1.EnableUp(false);
							if(thumbnail1.ThumbnailList.Items.Count>1)
								thumbnail1.EnableDown(true);
							else
								thumbnail1.EnableDown(false);
						}
						else
						{
							if(!(System.IO.Path.GetExtension(((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.SelectedItems[0]).FileName).ToUpper()==".TIF") || 
								!(System.IO.Path.GetExtension(((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.Items[thumbnail1.ThumbnailList.SelectedIndices[0]-1]).FileName).ToUpper()==".TIF"))
								thumbnail1.EnableBindWithPrevious(false);
							if(((ThumbnailItemWithDdma)thumbnail1.ThumbnailList.SelectedItems[0])==thumbnail1.ThumbnailList.Items[thumbnail1.ThumbnailList.Items.Count-1])
							{
								thumbnail1.EnableDown(false);
								if(thumbnail1.ThumbnailList.Items.Count>1)
									thumbnail1.EnableUp(true);
								else
									thumbnail1.EnableUp(false);
							}
						}
						if(thumbnail1.ThumbnailList.FocusedItem==null)
						{
							thumbnail1.EnableNext(false);
							thumbnail1.EnablePrevious(false);
						}
						else
						{
							if(thumbnail1.ThumbnailList.FocusedItem==thumbnail1.ThumbnailList.Items[0])
							{
								thumbnail1.EnablePrevious(false);		
								if(thumbnail1.ThumbnailList.Items.Count>1)
									thumbnail1.EnableNext(true);
							}
							if(thumbnail1.ThumbnailList.FocusedItem==thumbnail1.ThumbnailList.Items[thumbnail1.ThumbnailList.Items.Count-1])
								thumbnail1.EnableNext(false);
						}
					}
					else
					{
						setAllVisible(false);
					}
				}
				thumbnail1.FillNumberOfObjects();
			}
			catch(Exception ex)
			{
				ScanLog.WriteLog("Exception: "+ex.Message);
				MessageSingleton.getInstance().ShowErrorBox(ex.Message,"TORDEREL Scan-Modul V.3.2");
			}
			catch
			{
				ScanLog.WriteLog("Exception: ");
			}
			finally
			{
				ScanLog.WriteLog("<-- DocumentTray::RefreshFocus");
				ScanLog.DeleteIndent();
			}
		}
		/// <summary>
		/// Fills the file size, resolution and page count of an indexing object from the file on
		/// disk. A null object is ignored. The size is formatted by ByteToReadableFormat;
		/// resolution and pages come from the "DPI" and "SEITEN" entries of GetBelegInfos. Errors
		/// are only logged, so fields set before the error keep their new values.
		/// </summary>
		private void AktuellisierenIndexObject(string filenme,VerschlagwortungFach fo)
		{
			if(fo==null)
				return;
			ScanLog.AddIndent();
			ScanLog.WriteLog("--> DocumentTray::AktuellisierenIndexObject");
			try
			{
				FileInfo faktFile = new FileInfo(filenme);
				fo.Groesse=IxvoroBase.ByteToReadableFormat(faktFile.Length,"n");
				
				Hashtable ht = Imaging.GetBelegInfos(filenme);
				fo.Aufloesung=(string)ht["DPI"];
				fo.Seitenzahl=(string)ht["SEITEN"];
			}
			catch(Exception ebx)
			{
				ScanLog.WriteLog("Exception: "+ebx);
			}
			finally
			{
				ScanLog.WriteLog("<-- DocumentTray::AktuellisierenIndexObject");
				ScanLog.DeleteIndent();
			}
		}

		/// <summary>
		/// Forwards selection changes from the thumbnail control to RefreshFocus; the bIsSelected
		/// flag stops re-entry while one call is running.
		/// </summary>
		private void OnSelectedThumbnailChange(object source, TORDEREL.DMS.Scanning.SelectedThumbnailChangedEventArgs e)
		{
			try
			{
				if(bIsSelected)
					return;
				bIsSelected=true;
				ScanLog.AddIndent();
				ScanLog.WriteLog("--> DocumentTray::OnSelectedThumbnailChange");
				RefreshFocus();
			}
			catch(Exception ex)
			{
				ScanLog.WriteLog("Exception: "+ex.Message);
				MessageSingleton.getInstance().ShowErrorBox(ex.Message,"TORDEREL Scan-Modul V.3.2");
			}
			finally
			{
				ScanLog.WriteLog("<-- DocumentTray::OnSelectedThumbnailChange");
				ScanLog.DeleteIndent();
				bIsSelected=false;
			}
		}

        /// <summary>
        /// Only logs the help request.
        /// </summary>
        private void atala21_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            try
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> DocumentTray::atala21_HelpRequested");
            }
            catch (Exception ex)
            {
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message, "TORDEREL Scan-Modul V.3.2");
            }
            finally
            {
                ScanLog.WriteLog("<-- DocumentTray::atala21_HelpRequested");
                ScanLog.DeleteIndent();
            }
        }

        /// <summary>
        /// Only logs the help request.
        /// </summary>
        private void statusBar1_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            try
            {
                ScanLog.AddIndent();
                ScanLog.WriteLog("--> DocumentTray::statusBar1_HelpRequested");
            }
            catch (Exception ex)
            {
                ScanLog.WriteLog("Exception: " + ex.Message);
                MessageSingleton.getInstance().ShowErrorBox(ex.Message, "TORDEREL Scan-Modul V.3.2");
            }
            finally
            {
                ScanLog.WriteLog("<-- DocumentTray::statusBar1_HelpRequested");
                ScanLog.DeleteIndent();
            }
        }
	}
}

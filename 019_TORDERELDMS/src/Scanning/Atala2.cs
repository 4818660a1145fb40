/*
 * Windows Forms control that hosts the ActiveX document viewer, loads files into it and passes the
 * viewer's command events on to the host. The constructor disables the viewer's own open, close
 * and save-as commands and switches on thumbnails. The viewer itself is initialised lazily, on the
 * first ShowDocument or ShowDocumentEx call. One field holds the current file name, which is
 * handed to the viewer for thumbnail selections and attached to every forwarded command event.
 * Errors are logged and shown in a message box instead of being thrown.
 */
using System;		
using TORDEREL.IXVORO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AxBEVIDISP;
using System.Resources;
using System.Runtime.InteropServices;

namespace TORDEREL.DMS.Scanning
{
	[ComVisible(false)]
	public class Atala2 : System.Windows.Forms.UserControl
	{
		// Event
		public delegate void AfterExecEventCommand(object sender, AfterExecEventEventArgs e);
		/// <summary>
		/// Raised after every viewer command; without subscribers nothing is passed on.
		/// </summary>
		public event AfterExecEventCommand AfterExecCommandHandler;

		/// <summary>
		/// ImgX instance registered in the constructor. Subscribers receive it as the event's vData
		/// in place of the viewer's own value.
		/// </summary>
		private ImgX6.ImgX				m_objImage;
		private System.ComponentModel.Container components;
		private AxBEVIDISP.AxBEVI_Viewer axBEVI_Viewer1;
		/// <summary>
		/// Set just before the first viewer Init call, so that Init runs only once per control.
		/// </summary>
		private bool					m_blnInitErfolgt;
		/// <summary>
		/// File last passed to ShowDocument or ShowDocumentEx. It is given to the viewer for
		/// thumbnail selection and to event subscribers.
		/// </summary>
		private string					m_strDatei;
		/// <summary>
		/// Control that gets focus back whenever the viewer's caption changes; only ShowDocumentEx
		/// sets it.
		/// </summary>
		private Control					focusedItem;
		
		public Atala2()
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog ("--> Atala2::Atala2");	
		
				InitializeComponent();

				this.m_objImage					= new ImgX6.ImgXClass();
				this.m_objImage.Register		("licensee@example.com", "IMGX-LICENSE-KEY-PLACEHOLDER");
				this.m_blnInitErfolgt			= false;
				
				bool bEnabled = false;
				bool bVisible = false;
				bool bChecked = false;

				// All three commands receive the same false flags, so each is disabled, hidden and
				// unchecked.
				this.axBEVI_Viewer1.SetCommandState(BEVIDISPLib.BEVI_CommandIDs.CmdBEVI_FileOpen, ref bEnabled, ref bVisible, ref bChecked);
				this.axBEVI_Viewer1.SetCommandState(BEVIDISPLib.BEVI_CommandIDs.CmdBEVI_FileClose, ref bEnabled, ref bVisible, ref bChecked);
				this.axBEVI_Viewer1.SetCommandState(BEVIDISPLib.BEVI_CommandIDs.CmdBEVI_FileSaveAs, ref bEnabled, ref bVisible, ref bChecked);
				((BEVIDISPLib.IBEVI_Viewer)this.axBEVI_Viewer1.GetOcx()).DoCommand(BEVIDISPLib.BEVI_CommandIDs.CmdBEVI_ShowThumbNails);
			}
			catch(Exception e)
			{
				ScanLog.WriteLog ("Exception: " + e.Message);	
				MessageSingleton.getInstance ().ShowErrorBox(e.Message + ", Klasse: TORDERELScan", "TORDEREL Scan-Modul V.3.2");
			}
			finally
			{
				ScanLog.WriteLog ("<-- Atala2::Atala2");	
				ScanLog.DeleteIndent();
			}
		} // Atala2::Atala2()
		
		private void OnBeforeExecCommand(object sender, AxBEVIDISP.__BEVI_Viewer_BeforeExecCommandEvent e) 
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog ("--> Atala2::OnBeforeExecCommand");	
		
			// For a thumbnail selection, the viewer receives the current file as vData and the
			// command goes ahead. All other commands pass through unchanged.
			if(e.cmdID == BEVIDISPLib.BEVI_CommandIDs.CmdBEVI_ThumbnailSelected)
			{
				e.vData = this.m_strDatei;
				e.bCancel = false;
			}
			}
			catch(Exception ex)
			{
				ScanLog.WriteLog ("Exception: " + ex.Message);	
				MessageSingleton.getInstance ().ShowErrorBox(ex.Message + ", Klasse: TORDERELScan");
			}
			finally
			{
				ScanLog.WriteLog ("<-- Atala2::OnBeforeExecCommand");	
				ScanLog.DeleteIndent();
			}
		} // OnBeforeExecCommand

		private void RaiseAfterExecEvent (AxBEVIDISP.__BEVI_Viewer_AfterExecCommandEvent e)
		{
			// Statisches Ereignis liefert eigentlich nur Sender und Arg zurück
			// Notwendig für vorhandene Entwicklung

			if (AfterExecCommandHandler != null)
			{
				AfterExecEventEventArgs v_a =  new AfterExecEventEventArgs (e);
				// Overwrites vData on the wrapped viewer event, so subscribers see the ImgX object
				// there; FileName carries the current file.
				v_a.EventInfo.vData = this.m_objImage;
				v_a.FileName = this.m_strDatei;

				AfterExecCommandHandler (this, v_a);
			}
		} // RaiseAfterExecEvent

		private void axBEVI_Viewer1_AfterExecCommand(object sender, AxBEVIDISP.__BEVI_Viewer_AfterExecCommandEvent e) 
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog ("--> Atala2::axBEVI_Viewer1_AfterExecCommand");	
				// After a page is removed, moved, inserted or appended, the thumbnail selection
				// command runs again. The viewer thus shows the changed file before the host is
				// told.
				if (e.cmdID == BEVIDISPLib.BEVI_CommandIDs.CmdBEVI_RemoveImageFromFileOrFileList || 
					e.cmdID == BEVIDISPLib.BEVI_CommandIDs.CmdBEVI_MoveImageInFile || 
					e.cmdID == BEVIDISPLib.BEVI_CommandIDs.CmdBEVI_InsertImageIntoFile ||
					e.cmdID == BEVIDISPLib.BEVI_CommandIDs.CmdBEVI_AppendThumbnailSelectedImageToFile)
				{
					((BEVIDISPLib.IBEVI_Viewer)this.axBEVI_Viewer1.GetOcx()).DoCommand(BEVIDISPLib.BEVI_CommandIDs.CmdBEVI_ThumbnailSelected);
				}
				
				if(e.cmdID == BEVIDISPLib.BEVI_CommandIDs.CmdBEVI_ThumbnailSelected)
				{
					System.Console.WriteLine("Thumbnails aktualisieren");
				}
				// Every command, whether matched above or not, is passed on to the host.
				RaiseAfterExecEvent (e);
			}
			catch(Exception ex)
			{
				ScanLog.WriteLog ("Exception: " + ex.Message);	
				MessageSingleton.getInstance ().ShowErrorBox(ex.Message + ", Klasse: TORDERELScan");
			}
			finally
			{
				ScanLog.WriteLog ("<-- Atala2::axBEVI_Viewer1_AfterExecCommand");	
				ScanLog.DeleteIndent();
			}
		} // axBEVI_Viewer1_AfterExecCommand

		/// <summary>
		/// Lädt ein Bild
		/// </summary>
		/// <param name="fileName"></param>
		public void ShowDocument(string fileName)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog ("--> Atala2::ShowDocument");	

				// Init is put off until a document is shown and guarded by the flag, so later
				// calls only load the new file.
				if(this.m_blnInitErfolgt==false) 
				{
					this.m_blnInitErfolgt = true;
					this.axBEVI_Viewer1.Init();
				}

				this.m_strDatei = fileName;
				// Loads the file from local storage with all viewer controls enabled; the name is
				// stored first so the viewer callbacks see it.
				this.axBEVI_Viewer1.ShowDocument(fileName, 1, BEVIDISPLib.BEVI_FileLocationIDs.BEVI_FILE_LOCAL, BEVIDISPLib.BEVI_ControlIDs.ALL);
			}
			catch(Exception e)
			{
				ScanLog.WriteLog ("Exception: " + e.Message);	
				MessageSingleton.getInstance ().ShowErrorBox(e.Message + ", Klasse: TORDERELScan");
			}
			finally
			{
				ScanLog.WriteLog ("<-- Atala2::ShowDocument");	
				ScanLog.DeleteIndent();
			}
		} // Atala2::ShowDocument'

		/// <summary>
		/// Works like ShowDocument, but also remembers ctrl for returning focus. It resets the
		/// cursor to the default afterwards, even when loading fails.
		/// </summary>
		public void ShowDocumentEx(string fileName, Control ctrl)
		{
			try
			{
				ScanLog.AddIndent();
				ScanLog.WriteLog ("--> Atala2::ShowDocumentEx");	

				this.focusedItem = ctrl;
				
				if(this.m_blnInitErfolgt==false) 
				{
					this.m_blnInitErfolgt = true;
					this.axBEVI_Viewer1.Init();
				}

				this.m_strDatei = fileName;
				this.axBEVI_Viewer1.ShowDocument(fileName, 1, BEVIDISPLib.BEVI_FileLocationIDs.BEVI_FILE_LOCAL, BEVIDISPLib.BEVI_ControlIDs.ALL);
			}
			catch(Exception e)
			{
				ScanLog.WriteLog ("Exception: " + e.Message);	
				MessageSingleton.getInstance ().ShowErrorBox(e.Message + ", Klasse: TORDERELScan");
			}
			finally
			{
				Cursor.Current = Cursors.Default;

				ScanLog.WriteLog ("<-- Atala2::ShowDocumentEx");	
				ScanLog.DeleteIndent();
			}
		} // Atala2::ShowDocumentEx

		/// <summary>
		/// The viewer is a child control, so base.Dispose releases it; only the designer container
		/// is handled here.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout read from the resources. It also wires the CaptionChanged,
		/// AfterExecCommand and BeforeExecCommand handlers that the rest of the class relies on.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Atala2));
			this.axBEVI_Viewer1 = new AxBEVIDISP.AxBEVI_Viewer();
			((System.ComponentModel.ISupportInitialize)(this.axBEVI_Viewer1)).BeginInit();
			this.SuspendLayout();
			// 
			// axBEVI_Viewer1
			// 
			this.axBEVI_Viewer1.AccessibleDescription = resources.GetString("axBEVI_Viewer1.AccessibleDescription");
			this.axBEVI_Viewer1.AccessibleName = resources.GetString("axBEVI_Viewer1.AccessibleName");
			this.axBEVI_Viewer1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("axBEVI_Viewer1.Anchor")));
			this.axBEVI_Viewer1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("axBEVI_Viewer1.BackgroundImage")));
			this.axBEVI_Viewer1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("axBEVI_Viewer1.Dock")));
			this.axBEVI_Viewer1.Enabled = ((bool)(resources.GetObject("axBEVI_Viewer1.Enabled")));
			this.axBEVI_Viewer1.Font = ((System.Drawing.Font)(resources.GetObject("axBEVI_Viewer1.Font")));
			this.axBEVI_Viewer1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("axBEVI_Viewer1.ImeMode")));
			this.axBEVI_Viewer1.Location = ((System.Drawing.Point)(resources.GetObject("axBEVI_Viewer1.Location")));
			this.axBEVI_Viewer1.Name = "axBEVI_Viewer1";
			this.axBEVI_Viewer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axBEVI_Viewer1.OcxState")));
			this.axBEVI_Viewer1.RightToLeft = ((bool)(resources.GetObject("axBEVI_Viewer1.RightToLeft")));
			this.axBEVI_Viewer1.Size = ((System.Drawing.Size)(resources.GetObject("axBEVI_Viewer1.Size")));
			this.axBEVI_Viewer1.TabIndex = ((int)(resources.GetObject("axBEVI_Viewer1.TabIndex")));
			this.axBEVI_Viewer1.Text = resources.GetString("axBEVI_Viewer1.Text");
			this.axBEVI_Viewer1.Visible = ((bool)(resources.GetObject("axBEVI_Viewer1.Visible")));
			this.axBEVI_Viewer1.CaptionChanged += new AxBEVIDISP.__BEVI_Viewer_CaptionChangedEventHandler(this.axBEVI_Viewer1_CaptionChanged);
			this.axBEVI_Viewer1.AfterExecCommand += new AxBEVIDISP.__BEVI_Viewer_AfterExecCommandEventHandler(this.axBEVI_Viewer1_AfterExecCommand);
			this.axBEVI_Viewer1.BeforeExecCommand += new AxBEVIDISP.__BEVI_Viewer_BeforeExecCommandEventHandler(this.OnBeforeExecCommand);
			// 
			// Atala2
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.axBEVI_Viewer1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "Atala2";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.axBEVI_Viewer1)).EndInit();
			this.ResumeLayout(false);

		} // Atala2::InitializeComponent()

		/// <summary>
		/// Moves focus to the control remembered by ShowDocumentEx each time the caption changes,
		/// and does nothing before that call.
		/// </summary>
		private void axBEVI_Viewer1_CaptionChanged(object sender, AxBEVIDISP.__BEVI_Viewer_CaptionChangedEvent e)
		{
			if (this.focusedItem != null)
				this.focusedItem.Focus();
		}
	}

	/// <summary>
	/// Summary description for AfterExecEventEventArgs.
	/// </summary>
	public class AfterExecEventEventArgs : EventArgs
	{
		private AxBEVIDISP.__BEVI_Viewer_AfterExecCommandEvent	_event;
		private string												_filename;

		/// <summary>
		/// Private, so the arguments can only be built around a viewer event; the internal
		/// constructor limits that to this assembly.
		/// </summary>
		private AfterExecEventEventArgs ()
		{
		} 

		internal AfterExecEventEventArgs (AxBEVIDISP.__BEVI_Viewer_AfterExecCommandEvent e)
		{
			this._event = e;
		} 

		public AxBEVIDISP.__BEVI_Viewer_AfterExecCommandEvent EventInfo
		{
			get { return this._event; }
		}

		/// <summary>
		/// Atala2 sets this to the current document; it stays null if it is never set.
		/// </summary>
		public string FileName
		{
			get { return this._filename; }
			set { this._filename = value; }
		}
	} // End of class AfterExecEventEventArgs
}

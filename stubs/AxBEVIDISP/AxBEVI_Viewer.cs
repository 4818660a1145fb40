/*
 * Stand-in for the viewer's ActiveX control host AxBEVIDISP.AxBEVI_Viewer (009 interop), for runs
 * under Mono, where COM and ActiveX do not exist. A plain Windows Forms control that shows one
 * page of an image file (TIFF or any format System.Drawing reads), scaled to fit. The file is read
 * into memory first, so it is never locked: the shown file can be rewritten, moved or deleted.
 * Only the members the code calls are here. Commands raise BeforeExecCommand and AfterExecCommand
 * as the control does, and every shown document raises CaptionChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BEVIDISPLib;

namespace AxBEVIDISP
{
    public class AxBEVI_Viewer : Control, ISupportInitialize, IBEVI_Viewer
    {
        /// <summary>
        /// The shown page, a copy independent of the file; null when nothing is shown.
        /// </summary>
        private Bitmap page;

        public AxBEVI_Viewer()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public event __BEVI_Viewer_CaptionChangedEventHandler CaptionChanged;

        public event __BEVI_Viewer_AfterExecCommandEventHandler AfterExecCommand;

        public event __BEVI_Viewer_BeforeExecCommandEventHandler BeforeExecCommand;

        /// <summary>
        /// Kept for the designer code only; the stand-in has no persisted control state.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        public ContainerControl ContainingControl { get; set; }

        public new bool RightToLeft
        {
            get { return base.RightToLeft == System.Windows.Forms.RightToLeft.Yes; }
            set { base.RightToLeft = value ? System.Windows.Forms.RightToLeft.Yes : System.Windows.Forms.RightToLeft.No; }
        }

        /// <summary>
        /// The control itself serves as the viewer object behind IBEVI_Viewer.
        /// </summary>
        public object GetOcx()
        {
            return this;
        }

        public virtual BEVI_ErrorCodes Init()
        {
            return BEVI_ErrorCodes.BEVI_OK;
        }

        /// <summary>
        /// Shows page lPage (1-based) of the file; an empty name clears the view. A file that cannot
        /// be read clears the view and returns BEVI_ERROR, as the control reports failures as codes.
        /// </summary>
        public virtual BEVI_ErrorCodes ShowDocument(string sPathName, int lPage, BEVI_FileLocationIDs fileLocationID, BEVI_ControlIDs controlID)
        {
            Bitmap shown = null;
            BEVI_ErrorCodes result = BEVI_ErrorCodes.BEVI_OK;
            if (!string.IsNullOrEmpty(sPathName))
            {
                try
                {
                    using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(sPathName)))
                    using (Image image = Image.FromStream(stream))
                    {
                        image.SelectActiveFrame(System.Drawing.Imaging.FrameDimension.Page, Math.Max(0, Math.Min(lPage, image.GetFrameCount(System.Drawing.Imaging.FrameDimension.Page)) - 1));
                        shown = new Bitmap(image);
                    }
                }
                catch (Exception)
                {
                    result = BEVI_ErrorCodes.BEVI_ERROR;
                }
            }
            if (page != null)
                page.Dispose();
            page = shown;
            Invalidate();
            if (CaptionChanged != null)
                CaptionChanged(this, new __BEVI_Viewer_CaptionChangedEvent(sPathName));
            return result;
        }

        /// <summary>
        /// The stand-in has no toolbar or menu, so command states have nothing to change.
        /// </summary>
        public virtual BEVI_ErrorCodes SetCommandState(BEVI_CommandIDs cmdID, ref bool bIsEnabled, ref bool bIsVisible, ref bool bIsChecked)
        {
            return BEVI_ErrorCodes.BEVI_OK;
        }

        public virtual BEVI_ErrorCodes SetToolbarVisibleByUser(BEVI_ToolbarVisibleIDs toolbarVisibleID)
        {
            return BEVI_ErrorCodes.BEVI_OK;
        }

        /// <summary>
        /// BeforeExecCommand may cancel or supply the command's data. A thumbnail selection shows
        /// the file passed as data, a close clears the view; other commands change nothing here.
        /// AfterExecCommand follows with the data and the result.
        /// </summary>
        public virtual BEVI_ErrorCodes DoCommand(BEVI_CommandIDs cmdID)
        {
            __BEVI_Viewer_BeforeExecCommandEvent before = new __BEVI_Viewer_BeforeExecCommandEvent(cmdID, null, false);
            if (BeforeExecCommand != null)
                BeforeExecCommand(this, before);
            if (before.bCancel)
                return BEVI_ErrorCodes.BEVI_OK;

            BEVI_ErrorCodes result = BEVI_ErrorCodes.BEVI_OK;
            if (cmdID == BEVI_CommandIDs.CmdBEVI_ThumbnailSelected)
                result = ShowDocument(before.vData as string, 1, BEVI_FileLocationIDs.BEVI_FILE_LOCAL, BEVI_ControlIDs.ALL);
            else if (cmdID == BEVI_CommandIDs.CmdBEVI_FileClose)
                result = ShowDocument("", 1, BEVI_FileLocationIDs.BEVI_FILE_LOCAL, BEVI_ControlIDs.ALL);

            if (AfterExecCommand != null)
                AfterExecCommand(this, new __BEVI_Viewer_AfterExecCommandEvent(cmdID, before.vData, result));
            return result;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            if (page == null)
                return;
            float scale = Math.Min((float)ClientSize.Width / page.Width, (float)ClientSize.Height / page.Height);
            int width = (int)(page.Width * scale);
            int height = (int)(page.Height * scale);
            e.Graphics.DrawImage(page, (ClientSize.Width - width) / 2, (ClientSize.Height - height) / 2, width, height);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && page != null)
                page.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Event objects with public fields, as in the interop; handlers may change vData and bCancel.
    /// </summary>
    public class __BEVI_Viewer_CaptionChangedEvent
    {
        public string sNewCaption;
        public __BEVI_Viewer_CaptionChangedEvent(string sNewCaption)
        {
            this.sNewCaption = sNewCaption;
        }
    }

    public class __BEVI_Viewer_AfterExecCommandEvent
    {
        public BEVI_CommandIDs cmdID;
        public object vData;
        public BEVI_ErrorCodes pVal;
        public __BEVI_Viewer_AfterExecCommandEvent(BEVI_CommandIDs cmdID, object vData, BEVI_ErrorCodes pVal)
        {
            this.cmdID = cmdID;
            this.vData = vData;
            this.pVal = pVal;
        }
    }

    public class __BEVI_Viewer_BeforeExecCommandEvent
    {
        public BEVI_CommandIDs cmdID;
        public object vData;
        public bool bCancel;
        public __BEVI_Viewer_BeforeExecCommandEvent(BEVI_CommandIDs cmdID, object vData, bool bCancel)
        {
            this.cmdID = cmdID;
            this.vData = vData;
            this.bCancel = bCancel;
        }
    }

    public delegate void __BEVI_Viewer_CaptionChangedEventHandler(object sender, __BEVI_Viewer_CaptionChangedEvent e);

    public delegate void __BEVI_Viewer_AfterExecCommandEventHandler(object sender, __BEVI_Viewer_AfterExecCommandEvent e);

    public delegate void __BEVI_Viewer_BeforeExecCommandEventHandler(object sender, __BEVI_Viewer_BeforeExecCommandEvent e);
}

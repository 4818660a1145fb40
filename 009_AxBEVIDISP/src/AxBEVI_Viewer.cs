/*
 * Hosts the viewer's COM control in a Windows Forms form and turns its COM calls and callbacks
 * into ordinary .NET methods and events. AxHost first calls AttachInterfaces to store the
 * control's interface in ocx, and every public method then forwards to that interface. CreateSink
 * connects an AxBEVI_ViewerEventMulticaster to the control's event interface. The multicaster
 * turns each callback into an event object and hands it to the wrapper's RaiseOn methods. For
 * callbacks with by-ref parameters, the multicaster copies the handlers' changes back, so handlers
 * can answer the control.
 */
using System;
using System.Windows.Forms;

namespace AxBEVIDISP
{
    /// <summary>
    /// The CLSID here is the same string the constructor passes to the AxHost base, which uses it
    /// to create the COM control.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{8a3bfa62-d149-4469-837a-fa8cb7d137d5}")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.ComponentModel.DefaultEventAttribute("SetPersistProperty")]
    public partial class AxBEVI_Viewer : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Stays null until AttachInterfaces gets the control's interface; every public method
        /// checks it before calling through.
        /// </summary>
        private BEVIDISP._BEVI_Viewer ocx;
        /// <summary>
        /// Kept as a field so the sink object stays referenced for as long as the connection point
        /// holds it.
        /// </summary>
        private AxBEVI_ViewerEventMulticaster eventMulticaster;
        /// <summary>
        /// Set in CreateSink and used only by DetachSink; if CreateSink failed it stays null, and
        /// DetachSink's empty catch absorbs the resulting exception.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        public AxBEVI_Viewer()
            : base("8a3bfa62-d149-4469-837a-fa8cb7d137d5")
        {
        }

        /// <summary>
        /// Each event is raised only from a RaiseOn method, which the multicaster calls during a
        /// COM callback, with this wrapper as sender.
        /// </summary>
        public event __BEVI_Viewer_CaptionChangedEventHandler CaptionChanged;

        public event __BEVI_Viewer_BeforeUnloadDocumentEventHandler BeforeUnloadDocument;

        public event __BEVI_Viewer_AfterExecCommandEventHandler AfterExecCommand;

        public event __BEVI_Viewer_BeforeExecCommandEventHandler BeforeExecCommand;

        public event __BEVI_Viewer_GetPersistPropertyEventHandler GetPersistProperty;

        public event __BEVI_Viewer_SetPersistPropertyEventHandler SetPersistProperty;
        /// <summary>
        /// Every forwarding method follows this pattern: before the control is attached it throws
        /// InvalidActiveXStateException naming the method, and afterwards it returns the control's
        /// error code unchanged, so failures arrive as codes rather than exceptions.
        /// </summary>
        public virtual BEVIDISPLib.BEVI_ErrorCodes DoCommand(BEVIDISPLib.BEVI_CommandIDs cmdID)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DoCommand", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.DoCommand(cmdID);
        }
        public virtual BEVIDISPLib.BEVI_ErrorCodes Terminate()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Terminate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.Terminate();
        }
        public virtual BEVIDISPLib.BEVI_ErrorCodes ShowFile(string sPathName)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.ShowFile(sPathName);
        }
        /// <summary>
        /// All four arguments go to the control as given; this wrapper does not check the page
        /// number or the enum values.
        /// </summary>
        public virtual BEVIDISPLib.BEVI_ErrorCodes ShowDocument(string sPathName, int lPage, BEVIDISPLib.BEVI_FileLocationIDs fileLocationID, BEVIDISPLib.BEVI_ControlIDs controlID)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowDocument", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.ShowDocument(sPathName, lPage, fileLocationID, controlID);
        }
        public virtual BEVIDISPLib.BEVI_ErrorCodes SetToolbarVisibleByUser(BEVIDISPLib.BEVI_ToolbarVisibleIDs toolbarVisibleID)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetToolbarVisibleByUser", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.SetToolbarVisibleByUser(toolbarVisibleID);
        }
        public virtual BEVIDISPLib.BEVI_ErrorCodes SetFileType(BEVIDISPLib.BEVI_FileTypeIDs fileTypeID)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFileType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.SetFileType(fileTypeID);
        }
        /// <summary>
        /// vInfo is passed by reference so the control can fill it; the caller reads the result
        /// from that variable after the call.
        /// </summary>
        public virtual BEVIDISPLib.BEVI_ErrorCodes GetViewInfo(BEVIDISPLib.BEVI_VIEW_INFO_TYPES vitType, ref object vInfo)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetViewInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.GetViewInfo(vitType, ref vInfo);
        }
        public virtual BEVIDISPLib.BEVI_ErrorCodes GetFileInfo(string sPathName, BEVIDISPLib.BEVI_VIEW_INFO_TYPES vitType, ref object vInfo)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFileInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.GetFileInfo(sPathName, vitType, ref vInfo);
        }
        /// <summary>
        /// The three flags are passed by reference, so the control may write values back into the
        /// caller's variables even though the call sets state.
        /// </summary>
        public virtual BEVIDISPLib.BEVI_ErrorCodes SetCommandState(BEVIDISPLib.BEVI_CommandIDs cmdID, ref bool bIsEnabled, ref bool bIsVisible, ref bool bIsChecked)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCommandState", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.SetCommandState(cmdID, ref bIsEnabled, ref bIsVisible, ref bIsChecked);
        }
        /// <summary>
        /// The command's state comes back through the three by-ref flags, and the return value only
        /// reports whether the call succeeded.
        /// </summary>
        public virtual BEVIDISPLib.BEVI_ErrorCodes GetCommandState(BEVIDISPLib.BEVI_CommandIDs cmdID, ref bool bIsEnabled, ref bool bIsVisible, ref bool bIsChecked)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCommandState", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.GetCommandState(cmdID, ref bIsEnabled, ref bIsVisible, ref bIsChecked);
        }
        /// <summary>
        /// Nothing in this class calls Init or Terminate, so the host decides when each runs.
        /// </summary>
        public virtual BEVIDISPLib.BEVI_ErrorCodes Init()
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Init", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.Init();
        }
        /// <summary>
        /// Returns the control's bool rather than an error code; hKey and value are forwarded as
        /// is, and value is by-ref so the control may change it.
        /// </summary>
        public virtual bool SetRegistryValue(int hKey, string keyName, string valueName, ref object value)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetRegistryValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.SetRegistryValue(hKey, keyName, valueName, ref value);
        }
        public virtual bool CreateRegistryKey(int hKey, string keyName)
        {
            if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CreateRegistryKey", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.CreateRegistryKey(hKey, keyName);
        }
        /// <summary>
        /// AxHost calls this after the control exists. Any failure is swallowed, so the control
        /// still works but none of the six events ever fire.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                eventMulticaster = new AxBEVI_ViewerEventMulticaster(this);
                // Connects the multicaster to the control's __BEVI_Viewer event interface; from
                // here on callbacks reach the wrapper.
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(BEVIDISP.__BEVI_Viewer));
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Disconnecting stops the control from calling into the multicaster once AxHost begins
        /// releasing it.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// If the cast fails, ocx stays null and every public method throws
        /// InvalidActiveXStateException instead of calling the control.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                ocx = (BEVIDISP._BEVI_Viewer)GetOcx();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// The null check means a callback with no subscribed handlers does nothing; the event
        /// object is simply dropped.
        /// </summary>
        internal void RaiseOnCaptionChanged(object sender, __BEVI_Viewer_CaptionChangedEvent e)
        {
            if (CaptionChanged != null)
            CaptionChanged(sender, e);
        }
        internal void RaiseOnBeforeUnloadDocument(object sender, __BEVI_Viewer_BeforeUnloadDocumentEvent e)
        {
            if (BeforeUnloadDocument != null)
            BeforeUnloadDocument(sender, e);
        }
        internal void RaiseOnAfterExecCommand(object sender, __BEVI_Viewer_AfterExecCommandEvent e)
        {
            if (AfterExecCommand != null)
            AfterExecCommand(sender, e);
        }
        internal void RaiseOnBeforeExecCommand(object sender, __BEVI_Viewer_BeforeExecCommandEvent e)
        {
            if (BeforeExecCommand != null)
            BeforeExecCommand(sender, e);
        }
        internal void RaiseOnGetPersistProperty(object sender, __BEVI_Viewer_GetPersistPropertyEvent e)
        {
            if (GetPersistProperty != null)
            GetPersistProperty(sender, e);
        }
        internal void RaiseOnSetPersistProperty(object sender, __BEVI_Viewer_SetPersistPropertyEvent e)
        {
            if (SetPersistProperty != null)
            SetPersistProperty(sender, e);
        }
    }

    /// <summary>
    /// Event objects expose their arguments as public fields, so handlers can overwrite fields that
    /// the multicaster copies back to the control.
    /// </summary>
    public class __BEVI_Viewer_CaptionChangedEvent
    {
        public string sNewCaption;
        public __BEVI_Viewer_CaptionChangedEvent(string sNewCaption)
        {
            this.sNewCaption = sNewCaption;
        }
    }


    public class __BEVI_Viewer_BeforeUnloadDocumentEvent
    {
        public BEVIDISPLib.BEVI_DocumentChangedIDs documentChangedID;
        public __BEVI_Viewer_BeforeUnloadDocumentEvent(BEVIDISPLib.BEVI_DocumentChangedIDs documentChangedID)
        {
            this.documentChangedID = documentChangedID;
        }
    }


    public class __BEVI_Viewer_AfterExecCommandEvent
    {
        public BEVIDISPLib.BEVI_CommandIDs cmdID;
        public object vData;
        public BEVIDISPLib.BEVI_ErrorCodes pVal;
        public __BEVI_Viewer_AfterExecCommandEvent(BEVIDISPLib.BEVI_CommandIDs cmdID, object vData, BEVIDISPLib.BEVI_ErrorCodes pVal)
        {
            this.cmdID = cmdID;
            this.vData = vData;
            this.pVal = pVal;
        }
    }


    /// <summary>
    /// After all handlers run, the multicaster returns vData and bCancel to the control through its
    /// by-ref parameters.
    /// </summary>
    public class __BEVI_Viewer_BeforeExecCommandEvent
    {
        public BEVIDISPLib.BEVI_CommandIDs cmdID;
        public object vData;
        public bool bCancel;
        public __BEVI_Viewer_BeforeExecCommandEvent(BEVIDISPLib.BEVI_CommandIDs cmdID, object vData, bool bCancel)
        {
            this.cmdID = cmdID;
            this.vData = vData;
            this.bCancel = bCancel;
        }
    }


    /// <summary>
    /// Handlers answer the control by setting sPropVal and bOk; both are copied back after the
    /// event returns.
    /// </summary>
    public class __BEVI_Viewer_GetPersistPropertyEvent
    {
        public int lPropID;
        public string sPropVal;
        public bool bOk;
        public __BEVI_Viewer_GetPersistPropertyEvent(int lPropID, string sPropVal, bool bOk)
        {
            this.lPropID = lPropID;
            this.sPropVal = sPropVal;
            this.bOk = bOk;
        }
    }

    /// <summary>
    /// Only bOk is copied back to the control; if a handler changes sPropVal here, the control
    /// never sees the change.
    /// </summary>
    public class __BEVI_Viewer_SetPersistPropertyEvent
    {
        public int lPropID;
        public string sPropVal;
        public bool bOk;
        public __BEVI_Viewer_SetPersistPropertyEvent(int lPropID, string sPropVal, bool bOk)
        {
            this.lPropID = lPropID;
            this.sPropVal = sPropVal;
            this.bOk = bOk;
        }
    }

    /// <summary>
    /// Implements the control's event interface. Each method wraps its arguments in an event object
    /// and calls the matching RaiseOn method with the wrapper as sender.
    /// </summary>
    public class AxBEVI_ViewerEventMulticaster : BEVIDISP.__BEVI_Viewer
    {
        /// <summary>
        /// The wrapper whose events this sink raises; set once and used for every callback.
        /// </summary>
        private AxBEVI_Viewer parent;
        public AxBEVI_ViewerEventMulticaster(AxBEVI_Viewer parent)
        {
            this.parent = parent;
        }
        public virtual void CaptionChanged(string sNewCaption)
        {
            __BEVI_Viewer_CaptionChangedEvent e = new __BEVI_Viewer_CaptionChangedEvent(sNewCaption);
            parent.RaiseOnCaptionChanged(parent, e);
        }
        public virtual void BeforeUnloadDocument(BEVIDISPLib.BEVI_DocumentChangedIDs documentChangedID)
        {
            __BEVI_Viewer_BeforeUnloadDocumentEvent e = new __BEVI_Viewer_BeforeUnloadDocumentEvent(documentChangedID);
            parent.RaiseOnBeforeUnloadDocument(parent, e);
        }
        public virtual void AfterExecCommand(BEVIDISPLib.BEVI_CommandIDs cmdID, object vData, BEVIDISPLib.BEVI_ErrorCodes pVal)
        {
            __BEVI_Viewer_AfterExecCommandEvent e = new __BEVI_Viewer_AfterExecCommandEvent(cmdID, vData, pVal);
            parent.RaiseOnAfterExecCommand(parent, e);
        }
        /// <summary>
        /// All handlers share one event object, so each sees changes made by earlier ones. For
        /// example, if the control passes bCancel false and one handler sets e.bCancel to true, the
        /// control gets true back, unless a later handler sets it to false again.
        /// </summary>
        public virtual void BeforeExecCommand(BEVIDISPLib.BEVI_CommandIDs cmdID, ref object vData, ref bool bCancel)
        {
            __BEVI_Viewer_BeforeExecCommandEvent e = new __BEVI_Viewer_BeforeExecCommandEvent(cmdID, vData, bCancel);
            parent.RaiseOnBeforeExecCommand(parent, e);
            // The event object holds copies, so without these assignments handler changes would
            // never reach the control's by-ref parameters.
            vData = e.vData;
            bCancel = e.bCancel;
        }
        /// <summary>
        /// The control's incoming sPropVal and bOk become the event's starting values, so a handler
        /// that does nothing returns them unchanged.
        /// </summary>
        public virtual void GetPersistProperty(int lPropID, ref string sPropVal, ref bool bOk)
        {
            __BEVI_Viewer_GetPersistPropertyEvent e = new __BEVI_Viewer_GetPersistPropertyEvent(lPropID, sPropVal, bOk);
            parent.RaiseOnGetPersistProperty(parent, e);
            sPropVal = e.sPropVal;
            bOk = e.bOk;
        }
        /// <summary>
        /// Only bOk is by-ref here, so it is the only value a handler can return to the control.
        /// </summary>
        public virtual void SetPersistProperty(int lPropID, string sPropVal, ref bool bOk)
        {
            __BEVI_Viewer_SetPersistPropertyEvent e = new __BEVI_Viewer_SetPersistPropertyEvent(lPropID, sPropVal, bOk);
            parent.RaiseOnSetPersistProperty(parent, e);
            bOk = e.bOk;
        }
    }

    /// <summary>
    ///Represents the method that will handle the AfterExecCommand event of a AxBEVI_Viewer.
    /// </summary>
    public delegate void __BEVI_Viewer_AfterExecCommandEventHandler(object sender, __BEVI_Viewer_AfterExecCommandEvent e);

    /// <summary>
    ///Represents the method that will handle the BeforeExecCommand event of a AxBEVI_Viewer.
    /// </summary>
    public delegate void __BEVI_Viewer_BeforeExecCommandEventHandler(object sender, __BEVI_Viewer_BeforeExecCommandEvent e);

    /// <summary>
    ///Represents the method that will handle the BeforeUnloadDocument event of a AxBEVI_Viewer.
    /// </summary>
    public delegate void __BEVI_Viewer_BeforeUnloadDocumentEventHandler(object sender, __BEVI_Viewer_BeforeUnloadDocumentEvent e);

    /// <summary>
    ///Represents the method that will handle the CaptionChanged event of a AxBEVI_Viewer.
    /// </summary>
    public delegate void __BEVI_Viewer_CaptionChangedEventHandler(object sender, __BEVI_Viewer_CaptionChangedEvent e);

    /// <summary>
    ///Represents the method that will handle the GetPersistProperty event of a AxBEVI_Viewer.
    /// </summary>
    public delegate void __BEVI_Viewer_GetPersistPropertyEventHandler(object sender, __BEVI_Viewer_GetPersistPropertyEvent e);

    /// <summary>
    ///Represents the method that will handle the SetPersistProperty event of a AxBEVI_Viewer.
    /// </summary>
    public delegate void __BEVI_Viewer_SetPersistPropertyEventHandler(object sender, __BEVI_Viewer_SetPersistPropertyEvent e);
}

/*
 * Exposes a COM viewer control to .NET and routes its COM events to .NET delegates. The event
 * provider wraps the control's connection point container and looks up the event connection point
 * when the first handler is added. For each added handler it creates a sink helper, advises it and
 * keeps it with its cookie in a shared list. The control calls the sink's methods, and each sink
 * forwards only to its own delegate. Removing the last handler releases the connection point, so
 * the next add looks it up again; every add and remove runs under a lock on the provider.
 */
#pragma warning disable 1591

namespace BEVIDISP
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using BEVIDISPLib;

    //Wrapper class for handling BEVI_Viewer events
    [ClassInterface(ClassInterfaceType.None)]
    sealed public class __BEVI_Viewer_SinkHelper : __BEVI_Viewer {
        /// <summary>
        /// Cookie returned by Advise for this sink. The remove methods pass it to Unadvise to
        /// detach exactly this sink, so it must stay unchanged while the sink is connected.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// The provider sets only one of this sink's six delegate fields, the one for the event the
        /// handler was added for; the other fields stay null.
        /// </summary>
        public __BEVI_Viewer_CaptionChangedEventHandler m_CaptionChangedDelegate;

        /// <summary>
        /// The control may call any method of the event interface on every advised sink, so the
        /// null check turns calls for events this sink was not created for into no-ops.
        /// </summary>
        public void CaptionChanged(System.String caption) { if(m_CaptionChangedDelegate != null) m_CaptionChangedDelegate(caption); }
        public __BEVI_Viewer_BeforeUnloadDocumentEventHandler m_BeforeUnloadDocumentDelegate;

        public void BeforeUnloadDocument(BEVIDISPLib.BEVI_DocumentChangedIDs documentChangedID) { if(m_BeforeUnloadDocumentDelegate != null) m_BeforeUnloadDocumentDelegate(documentChangedID); }
        public __BEVI_Viewer_AfterExecCommandEventHandler m_AfterExecCommandDelegate;

        public void AfterExecCommand(BEVIDISPLib.BEVI_CommandIDs cmdID, object parameter, BEVIDISPLib.BEVI_ErrorCodes errorCode) { if(m_AfterExecCommandDelegate != null) m_AfterExecCommandDelegate(cmdID, parameter, errorCode); }
        public __BEVI_Viewer_BeforeExecCommandEventHandler m_BeforeExecCommandDelegate;

        /// <summary>
        /// parameter and flag are passed by ref, so a handler can replace them and the changed
        /// values flow back to the control through this call; with no handler they return as the
        /// control passed them.
        /// </summary>
        public void BeforeExecCommand(BEVIDISPLib.BEVI_CommandIDs cmdID, ref object parameter, ref System.Boolean flag) { if(m_BeforeExecCommandDelegate != null) m_BeforeExecCommandDelegate(cmdID, ref parameter, ref flag); }
        public __BEVI_Viewer_GetPersistPropertyEventHandler m_GetPersistPropertyDelegate;

        /// <summary>
        /// Same ref pattern as BeforeExecCommand: a handler fills propertyValue and flag, and those
        /// values go back to the control.
        /// </summary>
        public void GetPersistProperty(System.Int32 propertyID, ref System.String propertyValue, ref System.Boolean flag) { if(m_GetPersistPropertyDelegate != null) m_GetPersistPropertyDelegate(propertyID, ref propertyValue, ref flag); }
        public __BEVI_Viewer_SetPersistPropertyEventHandler m_SetPersistPropertyDelegate;

        /// <summary>
        /// Only flag comes back to the control here; propertyValue is passed in by value.
        /// </summary>
        public void SetPersistProperty(System.Int32 propertyID, System.String propertyValue, ref System.Boolean flag) { if(m_SetPersistPropertyDelegate != null) m_SetPersistPropertyDelegate(propertyID, propertyValue, ref flag); }

        /// <summary>
        /// Internal, so only code in this assembly, such as the event provider, creates sinks; the
        /// provider fills in the cookie and one delegate after Advise.
        /// </summary>
        internal __BEVI_Viewer_SinkHelper() {
            m_dwCookie = 0;
            m_CaptionChangedDelegate = null;
            m_BeforeUnloadDocumentDelegate = null;
            m_AfterExecCommandDelegate = null;
            m_BeforeExecCommandDelegate = null;
            m_GetPersistPropertyDelegate = null;
            m_SetPersistPropertyDelegate = null;
        }
    };

    // Wrapper class for generating connection point container and handling advise/unadvise mechanism
    sealed internal partial class __BEVI_Viewer_EventProvider : __BEVI_Viewer_Event, IDisposable  {
        /// <summary>
        /// Set once by the constructor; Init needs it to find the connection point.
        /// </summary>
        System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sinks currently advised, one per added handler; null until the first add, and null again
        /// after the last handler is removed.
        /// </summary>
        System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected; every add checks it to decide whether Init must run first.
        /// </summary>
        System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the event interface and starts an empty sink list.
        /// Only the add methods call it, while the lock is held.
        /// </summary>
        void Init() {
            System.Runtime.InteropServices.UCOMIConnectionPoint tmp = null;
            // Interface ID of the event interface whose connection point is requested from the
            // container.
            Guid g = new Guid(
                0xA3116927, 0xF9AE, 0x47E2, 0x83, 0xE1, 0xEC, 0xDF, 0x08, 0xD4, 0xC3, 0xC9);

            m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
            m_ConnectionPoint = (System.Runtime.InteropServices.UCOMIConnectionPoint)tmp;
            // A fresh list each time, because removing the last handler sets the list to null.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// One sink per handler lets each handler be detached alone by its own cookie. Example:
        /// adding handlers A and B gives two sinks with two cookies; removing A unadvises only A's
        /// sink, and B keeps receiving captions.
        /// </summary>
        public void add_CaptionChanged(__BEVI_Viewer_CaptionChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // Lazy connect: the first add, or the first add after all handlers were removed,
                // runs Init.
                if(null == m_ConnectionPoint)
                    Init();

                __BEVI_Viewer_SinkHelper tmp = new __BEVI_Viewer_SinkHelper();
                int cookie = 0;
                // Advise connects the sink before its delegate is stored; an event arriving in
                // between reaches a null delegate and is ignored.
                m_ConnectionPoint.Advise(tmp, out cookie);
                tmp.m_dwCookie = cookie;
                tmp.m_CaptionChangedDelegate = value;
                // Adding the same delegate twice creates two sinks, so the delegate is called
                // twice per event and needs two removes.
                m_aEventSinkHelpers.Add(tmp);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Finds the first sink whose CaptionChanged delegate equals value, takes it out of the
        /// list and unadvises it by its cookie. A delegate that was never added matches nothing and
        /// leaves the list unchanged.
        /// </summary>
        public void remove_CaptionChanged(__BEVI_Viewer_CaptionChangedEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // n holds the count from before any removal; the test below relies on that.
                int n = (null == m_aEventSinkHelpers) ? 0 : m_aEventSinkHelpers.Count;
                for(int i = 0; i < n; ++i) {
                    __BEVI_Viewer_SinkHelper s = (__BEVI_Viewer_SinkHelper)(m_aEventSinkHelpers[i]);
                    // Delegate equality compares target and method, so a separately created but
                    // equal delegate also matches.
                    if((null != s.m_CaptionChangedDelegate) && (true == s.m_CaptionChangedDelegate.Equals(value))) {
                        // Removing by index inside the loop is only workable because the loop
                        // breaks right after.
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(s.m_dwCookie);
                        // Because n was read before removal, n == 1 means the list is now empty.
                        // Example: with one sink, n is 1, the sink is removed, and the connection
                        // point is released and cleared so the next add calls Init again.
                        if(n == 1) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // Only the first match is removed, so each add needs its own remove.
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same advise pattern as add_CaptionChanged, storing the handler in the sink's
        /// BeforeUnloadDocument delegate.
        /// </summary>
        public void add_BeforeUnloadDocument(__BEVI_Viewer_BeforeUnloadDocumentEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if(null == m_ConnectionPoint)
                    Init();

                __BEVI_Viewer_SinkHelper tmp = new __BEVI_Viewer_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(tmp, out cookie);
                tmp.m_dwCookie = cookie;
                tmp.m_BeforeUnloadDocumentDelegate = value;
                m_aEventSinkHelpers.Add(tmp);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and release as remove_CaptionChanged, matching on the BeforeUnloadDocument
        /// delegate; sinks created for other events have it null and are skipped.
        /// </summary>
        public void remove_BeforeUnloadDocument(__BEVI_Viewer_BeforeUnloadDocumentEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                int n = (null == m_aEventSinkHelpers) ? 0 : m_aEventSinkHelpers.Count;
                for(int i = 0; i < n; ++i) {
                    __BEVI_Viewer_SinkHelper s = (__BEVI_Viewer_SinkHelper)(m_aEventSinkHelpers[i]);
                    if((null != s.m_BeforeUnloadDocumentDelegate) && (true == s.m_BeforeUnloadDocumentDelegate.Equals(value))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(s.m_dwCookie);
                        if(n == 1) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same advise pattern as add_CaptionChanged, storing the handler in the sink's
        /// AfterExecCommand delegate.
        /// </summary>
        public void add_AfterExecCommand(__BEVI_Viewer_AfterExecCommandEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if(null == m_ConnectionPoint)
                    Init();

                __BEVI_Viewer_SinkHelper tmp = new __BEVI_Viewer_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(tmp, out cookie);
                tmp.m_dwCookie = cookie;
                tmp.m_AfterExecCommandDelegate = value;
                m_aEventSinkHelpers.Add(tmp);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and release as remove_CaptionChanged, matching on the AfterExecCommand
        /// delegate.
        /// </summary>
        public void remove_AfterExecCommand(__BEVI_Viewer_AfterExecCommandEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                int n = (null == m_aEventSinkHelpers) ? 0 : m_aEventSinkHelpers.Count;
                for(int i = 0; i < n; ++i) {
                    __BEVI_Viewer_SinkHelper s = (__BEVI_Viewer_SinkHelper)(m_aEventSinkHelpers[i]);
                    if((null != s.m_AfterExecCommandDelegate) && (true == s.m_AfterExecCommandDelegate.Equals(value))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(s.m_dwCookie);
                        if(n == 1) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same advise pattern as add_CaptionChanged; the stored handler may change the command
        /// parameter and flag through the sink's ref arguments.
        /// </summary>
        public void add_BeforeExecCommand(__BEVI_Viewer_BeforeExecCommandEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if(null == m_ConnectionPoint)
                    Init();

                __BEVI_Viewer_SinkHelper tmp = new __BEVI_Viewer_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(tmp, out cookie);
                tmp.m_dwCookie = cookie;
                tmp.m_BeforeExecCommandDelegate = value;
                m_aEventSinkHelpers.Add(tmp);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and release as remove_CaptionChanged, matching on the BeforeExecCommand
        /// delegate.
        /// </summary>
        public void remove_BeforeExecCommand(__BEVI_Viewer_BeforeExecCommandEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                int n = (null == m_aEventSinkHelpers) ? 0 : m_aEventSinkHelpers.Count;
                for(int i = 0; i < n; ++i) {
                    __BEVI_Viewer_SinkHelper s = (__BEVI_Viewer_SinkHelper)(m_aEventSinkHelpers[i]);
                    if((null != s.m_BeforeExecCommandDelegate) && (true == s.m_BeforeExecCommandDelegate.Equals(value))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(s.m_dwCookie);
                        if(n == 1) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same advise pattern as add_CaptionChanged, storing the handler in the sink's
        /// GetPersistProperty delegate.
        /// </summary>
        public void add_GetPersistProperty(__BEVI_Viewer_GetPersistPropertyEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if(null == m_ConnectionPoint)
                    Init();

                __BEVI_Viewer_SinkHelper tmp = new __BEVI_Viewer_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(tmp, out cookie);
                tmp.m_dwCookie = cookie;
                tmp.m_GetPersistPropertyDelegate = value;
                m_aEventSinkHelpers.Add(tmp);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and release as remove_CaptionChanged, matching on the GetPersistProperty
        /// delegate.
        /// </summary>
        public void remove_GetPersistProperty(__BEVI_Viewer_GetPersistPropertyEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                int n = (null == m_aEventSinkHelpers) ? 0 : m_aEventSinkHelpers.Count;
                for(int i = 0; i < n; ++i) {
                    __BEVI_Viewer_SinkHelper s = (__BEVI_Viewer_SinkHelper)(m_aEventSinkHelpers[i]);
                    if((null != s.m_GetPersistPropertyDelegate) && (true == s.m_GetPersistPropertyDelegate.Equals(value))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(s.m_dwCookie);
                        if(n == 1) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same advise pattern as add_CaptionChanged, storing the handler in the sink's
        /// SetPersistProperty delegate.
        /// </summary>
        public void add_SetPersistProperty(__BEVI_Viewer_SetPersistPropertyEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if(null == m_ConnectionPoint)
                    Init();

                __BEVI_Viewer_SinkHelper tmp = new __BEVI_Viewer_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(tmp, out cookie);
                tmp.m_dwCookie = cookie;
                tmp.m_SetPersistPropertyDelegate = value;
                m_aEventSinkHelpers.Add(tmp);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and release as remove_CaptionChanged, matching on the SetPersistProperty
        /// delegate.
        /// </summary>
        public void remove_SetPersistProperty(__BEVI_Viewer_SetPersistPropertyEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                int n = (null == m_aEventSinkHelpers) ? 0 : m_aEventSinkHelpers.Count;
                for(int i = 0; i < n; ++i) {
                    __BEVI_Viewer_SinkHelper s = (__BEVI_Viewer_SinkHelper)(m_aEventSinkHelpers[i]);
                    if((null != s.m_SetPersistPropertyDelegate) && (true == s.m_SetPersistPropertyDelegate.Equals(value))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(s.m_dwCookie);
                        if(n == 1) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cast requires container to implement the connection point container interface,
        /// otherwise InvalidCastException is thrown. No connection is made until a handler is
        /// added.
        /// </summary>
        public __BEVI_Viewer_EventProvider(object container) {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer) container;
        }
        /// <summary>
        /// GC.SuppressFinalize takes this object off the finalization queue, so the runtime does
        /// not run a finalizer for it after Dispose.
        /// </summary>
        public void Dispose() {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    };

    /// <summary>
    /// ComImport with this Guid ties the class to the COM class ID, so constructing it creates the
    /// COM object. ComSourceInterfaces names the event interface as a null-separated list that ends
    /// in two nulls, and TypeLibType marks the class as a control.
    /// </summary>
    [ComImport]
    [Guid("8A3BFA62-D149-4469-837A-FA8CB7D137D5")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("BEVIDISP.__BEVI_Viewer\0\0")]
    [TypeLibType(TypeLibTypeFlags.FControl)]
    public class BEVI_ViewerClass : _BEVI_Viewer, BEVI_Viewer, __BEVI_Viewer_Event, BEVIDISPLib.IBEVI_Viewer {
        #pragma warning disable 28

        /// <summary>
        /// These extern InternalCall members have no managed body; the runtime forwards each call
        /// to the COM object, and DispId gives the dispatch ID for each member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809458)]
        public virtual extern bool CreateRegistryKey(
            [In] int hKey,
            [In, MarshalAs(UnmanagedType.BStr)] string KeyName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809459)]
        public virtual extern bool SetRegistryValue(
            [In] int hKey,
            [In, MarshalAs(UnmanagedType.BStr)] string KeyName,
            [In, MarshalAs(UnmanagedType.BStr)] string ValueName,
            [In, MarshalAs(UnmanagedType.Struct), Out] ref object value);

        /// <summary>
        /// Init and the other members below report their result as a BEVI_ErrorCodes value, which
        /// callers need to check.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809460)]
        public virtual extern BEVIDISPLib.BEVI_ErrorCodes Init();

        /// <summary>
        /// The three bools are in/out: the caller's current values are sent, and the values after
        /// the call are written back into the caller's variables.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809461)]
        public virtual extern BEVIDISPLib.BEVI_ErrorCodes GetCommandState(
            [In] BEVIDISPLib.BEVI_CommandIDs cmdID,
            [In, Out] ref bool bIsEnabled,
            [In, Out] ref bool bIsVisible,
            [In, Out] ref bool bIsChecked);

        /// <summary>
        /// Same ref signature as GetCommandState. A plain-bool overload of SetCommandState is
        /// declared further down without a DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809462)]
        public virtual extern BEVIDISPLib.BEVI_ErrorCodes SetCommandState(
            [In] BEVIDISPLib.BEVI_CommandIDs cmdID,
            [In, Out] ref bool bIsEnabled,
            [In, Out] ref bool bIsVisible,
            [In, Out] ref bool bIsChecked);

        /// <summary>
        /// vInfo is marshalled as a VARIANT in both directions, so it comes back as an object that
        /// the caller must cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809463)]
        public virtual extern BEVIDISPLib.BEVI_ErrorCodes GetFileInfo(
            [In, MarshalAs(UnmanagedType.BStr)] string sPathName,
            [In] BEVIDISPLib.BEVI_VIEW_INFO_TYPES vitType,
            [In, MarshalAs(UnmanagedType.Struct), Out] ref object vInfo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809464)]
        public virtual extern BEVIDISPLib.BEVI_ErrorCodes GetViewInfo(
            [In] BEVIDISPLib.BEVI_VIEW_INFO_TYPES vitType,
            [In, MarshalAs(UnmanagedType.Struct), Out] ref object vInfo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809465)]
        public virtual extern BEVIDISPLib.BEVI_ErrorCodes SetFileType(
            [In] BEVIDISPLib.BEVI_FileTypeIDs fileTypeID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809466)]
        public virtual extern BEVIDISPLib.BEVI_ErrorCodes SetToolbarVisibleByUser(
            [In] BEVIDISPLib.BEVI_ToolbarVisibleIDs toolbarVisibleID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809467)]
        public virtual extern BEVIDISPLib.BEVI_ErrorCodes ShowDocument(
            [In, MarshalAs(UnmanagedType.BStr)] string sPathName,
            [In] int lPage,
            [In] BEVIDISPLib.BEVI_FileLocationIDs fileLocationID,
            [In] BEVIDISPLib.BEVI_ControlIDs controlID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809468)]
        public virtual extern BEVIDISPLib.BEVI_ErrorCodes ShowFile([In, MarshalAs(UnmanagedType.BStr)] string sPathName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809469)]
        public virtual extern BEVIDISPLib.BEVI_ErrorCodes Terminate();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809589)]
        public virtual extern BEVIDISPLib.BEVI_ErrorCodes DoCommand([In] BEVIDISPLib.BEVI_CommandIDs cmdID);

        /// <summary>
        /// Explicit IBEVI_Viewer implementations: calls made through an IBEVI_Viewer reference
        /// reach these declarations, while calls on the class itself use the public virtual members
        /// above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern BEVIDISPLib.BEVI_ErrorCodes BEVIDISPLib.IBEVI_Viewer.Init();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern BEVIDISPLib.BEVI_ErrorCodes BEVIDISPLib.IBEVI_Viewer.ShowDocument(
            [In, MarshalAs(UnmanagedType.BStr)] string sPathName,
            [In] int lPage,
            [In] BEVIDISPLib.BEVI_FileLocationIDs fileLocationID,
            [In] BEVIDISPLib.BEVI_ControlIDs controlID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern BEVIDISPLib.BEVI_ErrorCodes BEVIDISPLib.IBEVI_Viewer.GetViewInfo(
            [In] BEVIDISPLib.BEVI_VIEW_INFO_TYPES vitType,
            [In, MarshalAs(UnmanagedType.Struct), Out] ref object vInfo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern BEVIDISPLib.BEVI_ErrorCodes BEVIDISPLib.IBEVI_Viewer.GetFileInfo(
            [In, MarshalAs(UnmanagedType.BStr)] string sPathName,
            [In] BEVIDISPLib.BEVI_VIEW_INFO_TYPES vitType,
            [In, MarshalAs(UnmanagedType.Struct), Out] ref object vInfo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern BEVIDISPLib.BEVI_ErrorCodes BEVIDISPLib.IBEVI_Viewer.Terminate();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern BEVIDISPLib.BEVI_ErrorCodes BEVIDISPLib.IBEVI_Viewer.DoCommand([In] BEVIDISPLib.BEVI_CommandIDs cmdID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern BEVIDISPLib.BEVI_ErrorCodes BEVIDISPLib.IBEVI_Viewer.GetCommandState(
            [In] BEVIDISPLib.BEVI_CommandIDs cmdID,
            [In, Out] ref bool bIsEnabled,
            [In, Out] ref bool bIsVisible,
            [In, Out] ref bool bIsChecked);

        /// <summary>
        /// This overload takes plain bools and has no DispId, unlike the ref-bool overload above; a
        /// call that passes values without ref binds to this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern BEVIDISPLib.BEVI_ErrorCodes SetCommandState(
            [In] BEVIDISPLib.BEVI_CommandIDs cmdID,
            [In] bool bSetEnabled,
            [In] bool bSetVisible,
            [In] bool bSetChecked);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern BEVIDISPLib.BEVI_ErrorCodes SetToolbarVisible(
            [In] BEVIDISPLib.BEVI_ToolbarVisibleIDs toolbarVisibleID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern BEVIDISPLib.BEVI_ErrorCodes BEVIDISPLib.IBEVI_Viewer.SetFileType(
            [In] BEVIDISPLib.BEVI_FileTypeIDs fileTypeID);

        /// <summary>
        /// Returns the file type itself, not an error code, so this call has no BEVI_ErrorCodes
        /// result to check.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern BEVIDISPLib.BEVI_FileTypeIDs GetFileType();

        #pragma warning restore 28
    }

    #pragma warning restore 1591
    }

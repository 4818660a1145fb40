/*
 * Connects a COM scanning component to .NET. ImgXTwainClass creates the COM object and the runtime
 * forwards each of its methods to it, while the event provider attaches managed handlers to the
 * object's outgoing event interface. Subscribing a handler looks up the connection point on first
 * use, wraps the handler in a new sink helper and registers that sink with Advise; the component
 * then calls the sink's methods, which invoke the stored delegate. Unsubscribing finds the
 * matching sink, calls Unadvise with its cookie, and releases the connection point once no sinks
 * remain. The enums supply the capability, country, frame-size, duplex and error codes these calls
 * exchange.
 */
using ImgX6;

namespace TORDEREL.Interop.ImgXTwain61
{
 #pragma warning disable 1591

    /// <summary>
    /// With ClassInterfaceType.None, COM sees only the implemented __ImgXTwain event interface and
    /// no generated class interface, so the component reaches the sink through exactly the
    /// interface it raises events on.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class __ImgXTwain_SinkHelper : __ImgXTwain
    {
        /// <summary>
        /// Holds the cookie returned by Advise in the provider's add_ methods. Unadvise needs
        /// exactly this value to stop delivery to this sink, so it must not change after
        /// registration.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Each sink gets one non-null delegate, set by the add_ method that created it; the other
        /// four stay null. A connection point delivers every event to every advised sink, so a sink
        /// ignores the events it was not created for.
        /// </summary>
        public __ImgXTwain_AcquireFinishedEventHandler m_AcquireFinishedDelegate;
        public __ImgXTwain_CanCloseTwainEventHandler m_CanCloseTwainDelegate;
        public __ImgXTwain_TwainErrorEventHandler m_TwainErrorDelegate;
        public __ImgXTwain_AcquireCanceledEventHandler m_AcquireCanceledDelegate;
        /// <summary>
        /// Takes the image by reference, matching the ImageAcquired callback signature below.
        /// </summary>
        public __ImgXTwain_ImageAcquiredEventHandler m_ImageAcquiredDelegate;

        /// <summary>
        /// The component calls this through the event interface; it forwards to the handler only
        /// when this sink was created by add_AcquireFinished.
        /// </summary>
        public void AcquireFinished()
        {
            // Without this check, a sink registered for another event would throw a
            // NullReferenceException back into the component whenever this event fires.
            if (this.m_AcquireFinishedDelegate != null)
            {
                this.m_AcquireFinishedDelegate();
            }
        }

        /// <summary>
        /// Reached on every advised sink; only a sink created by add_CanCloseTwain has a delegate
        /// to run.
        /// </summary>
        public void CanCloseTwain()
        {
            if (this.m_CanCloseTwainDelegate != null)
            {
                this.m_CanCloseTwainDelegate();
            }
        }

        /// <summary>
        /// The three arguments pass to the handler unchanged and in the same order.
        /// </summary>
        public void TwainError( int a, string b, string c)
        {
            if (this.m_TwainErrorDelegate != null)
            {
                this.m_TwainErrorDelegate(a, b, c);
            }
        }

        public void AcquireCanceled()
        {
            if (this.m_AcquireCanceledDelegate != null)
            {
                this.m_AcquireCanceledDelegate();
            }
        }

        /// <summary>
        /// Because the parameter is ref, any image the handler assigns to its argument is written
        /// back into a when the delegate returns.
        /// </summary>
        public void ImageAcquired(ref ImgX_Image a)
        {
            if (this.m_ImageAcquiredDelegate != null)
            {
                this.m_ImageAcquiredDelegate(ref a);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly, in practice the event provider's add_ methods,
        /// creates sinks.
        /// </summary>
        internal __ImgXTwain_SinkHelper()
        {
            // The cookie stays 0 until Advise returns the real one, right after construction.
            this.m_dwCookie = 0;

            this.m_AcquireFinishedDelegate = null;
            this.m_CanCloseTwainDelegate = null;
            this.m_TwainErrorDelegate = null;
            this.m_AcquireCanceledDelegate = null;
            this.m_ImageAcquiredDelegate = null;
        }
    }

    /// <summary>
    /// Implements the event-subscription side for the COM class: it keeps one connection point for
    /// the component's event interface plus a list of advised sinks, and every add_ and remove_
    /// method changes both while holding a lock on this instance.
    /// </summary>
    internal sealed partial class __ImgXTwain_EventProvider : __ImgXTwain_Event, System.IDisposable
    {
        /// <summary>
        /// Lazy setup, called only from an add_ method while the lock is held and only when no
        /// connection point exists, which covers both first use and reuse after the last handler
        /// was removed.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.UCOMIConnectionPoint tmp = null;
            // Asks the container for the connection point of the event interface named by this
            // GUID; the result comes back through the out variable.
            System.Guid eventsGuid = new System.Guid(new byte[] { (byte)0x5b, (byte)0x27, (byte)0x37, (byte)0x33, (byte)0x89, (byte)0x7a, (byte)0x2e, (byte)0x41, (byte)0x8e, (byte)0xfe, (byte)0x6, (byte)0xcc, (byte)0x34, (byte)0x7b, (byte)0xf0, (byte)0xa }); this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out tmp);
            this.m_ConnectionPoint = (System.Runtime.InteropServices.UCOMIConnectionPoint)tmp;

            // A fresh list on every Init, so sinks from an earlier round of subscriptions are
            // never carried over.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Every call advises a new sink, even for a delegate that is already subscribed, so a
        /// handler added twice runs twice per event and needs two removals.
        /// </summary>
        public void add_AcquireFinished(__ImgXTwain_AcquireFinishedEventHandler handler)
        {
            // Locking this instance makes add and remove run one at a time, so Init runs once per
            // round and the list and connection point always change together.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                // Advise hands the sink to the component and returns the cookie for this one
                // registration.
                __ImgXTwain_SinkHelper eventSinkHelper = new __ImgXTwain_SinkHelper(); int cookie = 0; this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                // Stored on the sink so the matching remove_ method can pass it to Unadvise later.
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_AcquireFinishedDelegate = handler;
                // The list is how remove_ finds the sink again, and it keeps a managed reference
                // to the sink while it is advised.
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches by delegate equality, meaning the same target and method, and removes only the
        /// first matching sink. A handler that was never added leaves the list and the connection
        /// point untouched.
        /// </summary>
        public void remove_AcquireFinished(__ImgXTwain_AcquireFinishedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Count is read before removal; the loop breaks right after RemoveAt, so the
                // shortened list is never indexed with this stale bound.
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;

                for (int index = 0; index < count; ++index)
                {
                    __ImgXTwain_SinkHelper eventSinkHelper = (__ImgXTwain_SinkHelper)this.m_aEventSinkHelpers[index];

                    // Sinks for other events have a null AcquireFinished delegate and are skipped
                    // here.
                    if ((eventSinkHelper.m_AcquireFinishedDelegate != null) && (eventSinkHelper.m_AcquireFinishedDelegate.Equals(handler)) == true)
                    {
                        // The sink leaves the list, then Unadvise with its own cookie stops the
                        // component from calling it.
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                        // Count was taken before RemoveAt, so 1 means the list is now empty.
                        // Example: with one AcquireFinished and one TwainError handler, count is 2
                        // and nothing is released; removing the remaining handler later sees count
                        // 1 and releases.
                        if (count == 1)
                        {
                            // Drops this wrapper's reference to the connection point now that no
                            // sink depends on it.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            // Both fields go back to null so the next add_ call runs Init again
                            // and gets a new connection point and list.
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }

                        // Stops after the first match, so one call undoes one add.
                        break;
                    }
                }
            }
            finally
            {
                // Exit sits in finally, so the lock is released even when Advise or Unadvise
                // throws a COM exception.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same registration steps as add_AcquireFinished, but the new sink carries only the
        /// CanCloseTwain handler.
        /// </summary>
        public void add_CanCloseTwain(__ImgXTwain_CanCloseTwainEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                // One new sink and one Advise per handler, with its own cookie.
                __ImgXTwain_SinkHelper eventSinkHelper = new __ImgXTwain_SinkHelper(); int cookie = 0; this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_CanCloseTwainDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Looks for the first sink whose CanCloseTwain delegate equals the handler; unsubscribing
        /// the last sink of any kind releases the connection point.
        /// </summary>
        public void remove_CanCloseTwain(__ImgXTwain_CanCloseTwainEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;

                for (int index = 0; index < count; ++index)
                {
                    __ImgXTwain_SinkHelper eventSinkHelper = (__ImgXTwain_SinkHelper)this.m_aEventSinkHelpers[index];

                    if ((eventSinkHelper.m_CanCloseTwainDelegate != null) && (eventSinkHelper.m_CanCloseTwainDelegate.Equals(handler)) == true)
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                        // Count was read before RemoveAt, so 1 means this was the only sink left.
                        if (count == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }

                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers a TwainError handler on its own newly advised sink.
        /// </summary>
        public void add_TwainError(__ImgXTwain_TwainErrorEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                __ImgXTwain_SinkHelper eventSinkHelper = new __ImgXTwain_SinkHelper(); int cookie = 0; this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // The only delegate on this sink, so it reacts to TwainError calls alone.
                eventSinkHelper.m_TwainErrorDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes at most one TwainError sink per call, comparing delegates by equality.
        /// </summary>
        public void remove_TwainError(__ImgXTwain_TwainErrorEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;

                for (int index = 0; index < count; ++index)
                {
                    __ImgXTwain_SinkHelper eventSinkHelper = (__ImgXTwain_SinkHelper)this.m_aEventSinkHelpers[index];

                    if ((eventSinkHelper.m_TwainErrorDelegate != null) && (eventSinkHelper.m_TwainErrorDelegate.Equals(handler)) == true)
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // After Unadvise the component no longer calls this sink, though other
                        // sinks stay advised.
                        this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                        if (count == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }

                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers an AcquireCanceled handler on a newly advised sink, setting up the connection
        /// point first if needed.
        /// </summary>
        public void add_AcquireCanceled(__ImgXTwain_AcquireCanceledEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                __ImgXTwain_SinkHelper eventSinkHelper = new __ImgXTwain_SinkHelper(); int cookie = 0; this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_AcquireCanceledDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Undoes one AcquireCanceled subscription; a handler that was added several times stays
        /// subscribed until each copy is removed.
        /// </summary>
        public void remove_AcquireCanceled(__ImgXTwain_AcquireCanceledEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;

                for (int index = 0; index < count; ++index)
                {
                    __ImgXTwain_SinkHelper eventSinkHelper = (__ImgXTwain_SinkHelper)this.m_aEventSinkHelpers[index];

                    if ((eventSinkHelper.m_AcquireCanceledDelegate != null) && (eventSinkHelper.m_AcquireCanceledDelegate.Equals(handler)) == true)
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                        if (count == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }

                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers an ImageAcquired handler; the delegate receives the image by reference through
        /// the sink.
        /// </summary>
        public void add_ImageAcquired(__ImgXTwain_ImageAcquiredEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                __ImgXTwain_SinkHelper eventSinkHelper = new __ImgXTwain_SinkHelper(); int cookie = 0; this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_ImageAcquiredDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first sink whose ImageAcquired delegate equals the handler and unadvises it
        /// with that sink's cookie.
        /// </summary>
        public void remove_ImageAcquired(__ImgXTwain_ImageAcquiredEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;

                for (int index = 0; index < count; ++index)
                {
                    __ImgXTwain_SinkHelper eventSinkHelper = (__ImgXTwain_SinkHelper)this.m_aEventSinkHelpers[index];

                    if ((eventSinkHelper.m_ImageAcquiredDelegate != null) && (eventSinkHelper.m_ImageAcquiredDelegate.Equals(handler)) == true)
                    {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                        // Releasing here means a later subscription of any event kind starts again
                        // from Init.
                        if (count == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }

                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the container; no connection point is looked up until the first add_ call.
        /// </summary>
        public __ImgXTwain_EventProvider(object container)
        {
            // Casting a COM object to a COM interface queries the object for that interface, and
            // the cast throws InvalidCastException if the object does not support connection
            // points.
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)container;
        }

        /// <summary>
        /// Set once in the constructor and used only by Init to find the connection point.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Null before the first subscription and again after the last removal; otherwise it holds
        /// one sink per active subscription.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no subscription is active; add_ methods test this to decide whether to run
        /// Init.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;

        public void Dispose()
        {
            Finalize();
            // Stops the garbage collector from finalizing this instance again later.
            System.GC.SuppressFinalize(this);
        }

    }

    /// <summary>
    /// ComImport with this GUID makes new ImgXTwainClass() create the registered COM class; none of
    /// the methods below has a managed body, and ComSourceInterfaces names __ImgXTwain as the event
    /// interface served by the provider and sinks above.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("354D91A8-E3C9-491F-BB89-0FB27DEEED86")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces(typeof(__ImgXTwain))]
    public partial class ImgXTwainClass : _ImgXTwain, ImgXTwain, __ImgXTwain_Event
    {
        /// <summary>
        /// InternalCall with a Runtime code type sends each call to the COM object. The four
        /// strings are marshaled as BSTRs, and the two shorts plus the country and language enums
        /// are passed as their numeric values.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030018)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public extern virtual void SetApplicationInformation([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Manufacturer, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductFamily, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string VersionInfo, [System.Runtime.InteropServices.In] short VersionMajor, [System.Runtime.InteropServices.In] short VersionMinor, [System.Runtime.InteropServices.In] ImgXTwain_Countries Country, [System.Runtime.InteropServices.In] ImgXTwain_Languages Language);
        /// <summary>
        /// Returns the component's success flag; the window handle is passed as a 32-bit int
        /// exactly as given.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030019)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public extern virtual bool OpenTwain([System.Runtime.InteropServices.In] int hWnd);
        [System.Runtime.InteropServices.DispId(0x6003001a)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public extern virtual void CloseTwain();
        /// <summary>
        /// Because hWnd is marked Optional with no default value, a C# call without it passes 0.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003001b)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public extern virtual void SelectSource([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional] int hWnd);
        /// <summary>
        /// Both parameters are optional, so Acquire() passes HideInterface false and hWnd 0.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003001c)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public extern virtual void Acquire([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(false)] bool HideInterface, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional] int hWnd);
        /// <summary>
        /// The capability travels as its numeric enum value and the result is a plain bool.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003001d)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public extern virtual bool QuerySupport([System.Runtime.InteropServices.In] ImgXTwain_Capabilities capID);
        /// <summary>
        /// The three ints are in/out references, so the caller must declare and initialize them;
        /// for example, int cur = 0, min = 0, max = 0 and then GetCapRange(type, ref cur, ref min,
        /// ref max) holds the component's values afterward.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003001e)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public extern virtual void GetCapRange([System.Runtime.InteropServices.In] ImgXTwain_RangeCapabilities capType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int CurrentValue, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int MinValue, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int MaxValue);
        /// <summary>
        /// The array reference is in/out, so the component may replace it. Callers should read
        /// resArray after the call rather than keep a reference taken before it, and use the
        /// returned int along with it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6003001f)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public extern virtual int GetResolutionValues([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int[] resArray);
        /// <summary>
        /// FeedPage, ClearPage and RewindPage take no arguments; any failure reaches the caller as
        /// an exception from the COM call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030020)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public extern virtual void FeedPage();
        [System.Runtime.InteropServices.DispId(0x60030021)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public extern virtual void ClearPage();
        [System.Runtime.InteropServices.DispId(0x60030022)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public extern virtual void RewindPage();
        /// <summary>
        /// Takes the same ImgXTwain_Capabilities codes as QuerySupport.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030029)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public extern virtual bool HasCapability([System.Runtime.InteropServices.In] ImgXTwain_Capabilities capID);
        [System.Runtime.InteropServices.DispId(0x60030035)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public extern virtual void RefreshSources();
    }

    /// <summary>
    /// Codes passed as capID to QuerySupport and HasCapability; the component reads the numbers, so
    /// each value must stay as it is. Members are not in numeric order, for example ixtcFrameSize
    /// 0x1122 comes before ixtcResolution 0x1118.
    /// </summary>
    [System.Runtime.InteropServices.Guid("86EA49EC-4E1F-4173-B44E-0D31C6A90B65")]
    public enum ImgXTwain_Capabilities
    {
        ixtcXFerCount = 1,
        ixtcPixelType = 0x101,
        ixtcUnits = 0x102,
        ixtcFeederEnabled = 0x1002,
        ImgXTwain_CAP_FEEDERENABLED = ixtcFeederEnabled,
        ixtcFeederLoaded = 0x1003,
        ixtcFeederControl = 0x1006,
        ixtcAutoFeed = 0x1007,
        ixtcIndicators = 0x100b,
        ixtcFeederOrder = 0x102e,
        ixtcAutoBright = 0x1100,
        ixtcBrightness = 0x1101,
        ixtcContrast = 0x1103,
        ixtcGamma = 0x1108,
        ixtcPhysicalWidth = 0x1111,
        ixtcPhysicalHeight = 0x1112,
        ixtcFrameSize = 0x1122,
        ixtcResolution = 0x1118,
        ixtcScaling = 0x1124,
        ixtcBitDepth = 0x112b,
        ixtcZoomFactor = 0x113e
    }

    /// <summary>
    /// Passed to SetApplicationInformation. Several names share one value: ANDORRA, FRANCE and
    /// MONACO are all 0x21, and USSR and RUSSIA are both 7. ToString on such a value may return any
    /// of its aliases, so compare and store these as values, not names.
    /// </summary>
    [System.Runtime.InteropServices.Guid("5156D0D1-A521-4053-B8E1-3B2E7B1E667D")]
    public enum ImgXTwain_Countries
    {
        TWCY_AFGHANISTAN = 0x3e9,
        TWCY_ALGERIA = 0xd5,
        TWCY_AMERICANSAMOA = 0x2ac,
        TWCY_ANDORRA = 0x21,
        TWCY_ANGOLA = 0x3ea,
        TWCY_ANGUILLA = 0x1f9a,
        TWCY_ANTIGUA = 0x1f9b,
        TWCY_ARGENTINA = 0x36,
        TWCY_ARUBA = 0x129,
        TWCY_ASCENSIONI = 0xf7,
        TWCY_AUSTRALIA = 0x3d,
        TWCY_AUSTRIA = 0x2b,
        TWCY_BAHAMAS = 0x1f9c,
        TWCY_BAHRAIN = 0x3cd,
        TWCY_BANGLADESH = 880,
        TWCY_BARBADOS = 0x1f9d,
        TWCY_BELGIUM = 0x20,
        TWCY_BELIZE = 0x1f5,
        TWCY_BENIN = 0xe5,
        TWCY_BERMUDA = 0x1f9e,
        TWCY_BHUTAN = 0x3eb,
        TWCY_BOLIVIA = 0x24f,
        TWCY_BOTSWANA = 0x10b,
        TWCY_BRITAIN = 6,
        TWCY_BRITVIRGINIS = 0x1f9f,
        TWCY_BRAZIL = 0x37,
        TWCY_BRUNEI = 0x2a1,
        TWCY_BULGARIA = 0x167,
        TWCY_BURKINAFASO = 0x3ec,
        TWCY_BURMA = 0x3ed,
        TWCY_BURUNDI = 0x3ee,
        TWCY_CAMAROON = 0xed,
        TWCY_CANADA = 2,
        TWCY_CAPEVERDEIS = 0xee,
        TWCY_CAYMANIS = 0x1fa0,
        TWCY_CENTRALAFREP = 0x3ef,
        TWCY_CHAD = 0x3f0,
        TWCY_CHILE = 0x38,
        TWCY_CHINA = 0x56,
        TWCY_CHRISTMASIS = 0x3f1,
        /// <summary>
        /// Same value as TWCY_CHRISTMASIS just above, so the two cannot be told apart after
        /// conversion.
        /// </summary>
        TWCY_COCOSIS = 0x3f1,
        TWCY_COLOMBIA = 0x39,
        TWCY_COMOROS = 0x3f2,
        TWCY_CONGO = 0x3f3,
        TWCY_COOKIS = 0x3f4,
        TWCY_COSTARICA = 0x1fa,
        TWCY_CUBA = 5,
        TWCY_CYPRUS = 0x165,
        TWCY_CZECHOSLOVAKIA = 0x2a,
        TWCY_DENMARK = 0x2d,
        TWCY_DJIBOUTI = 0x3f5,
        TWCY_DOMINICA = 0x1fa1,
        TWCY_DOMINCANREP = 0x1fa2,
        TWCY_EASTERIS = 0x3f6,
        TWCY_ECUADOR = 0x251,
        TWCY_EGYPT = 20,
        TWCY_ELSALVADOR = 0x1f7,
        TWCY_EQGUINEA = 0x3f7,
        TWCY_ETHIOPIA = 0xfb,
        TWCY_FALKLANDIS = 0x3f8,
        TWCY_FAEROEIS = 0x12a,
        TWCY_FIJIISLANDS = 0x2a7,
        TWCY_FINLAND = 0x166,
        TWCY_FRANCE = 0x21,
        TWCY_FRANTILLES = 0x254,
        TWCY_FRGUIANA = 0x252,
        TWCY_FRPOLYNEISA = 0x2b1,
        TWCY_FUTANAIS = 0x413,
        TWCY_GABON = 0xf1,
        TWCY_GAMBIA = 220,
        TWCY_GERMANY = 0x31,
        TWCY_GHANA = 0xe9,
        TWCY_GIBRALTER = 350,
        TWCY_GREECE = 30,
        TWCY_GREENLAND = 0x12b,
        TWCY_GRENADA = 0x1fa3,
        TWCY_GRENEDINES = 0x1f4f,
        TWCY_GUADELOUPE = 590,
        TWCY_GUAM = 0x29f,
        TWCY_GUANTANAMOBAY = 0x1517,
        TWCY_GUATEMALA = 0x1f6,
        TWCY_GUINEA = 0xe0,
        TWCY_GUINEABISSAU = 0x3f9,
        TWCY_GUYANA = 0x250,
        TWCY_HAITI = 0x1fd,
        TWCY_HONDURAS = 0x1f8,
        TWCY_HONGKONG = 0x354,
        TWCY_HUNGARY = 0x24,
        TWCY_ICELAND = 0x162,
        TWCY_INDIA = 0x5b,
        TWCY_INDONESIA = 0x3e,
        TWCY_IRAN = 0x62,
        TWCY_IRAQ = 0x3c4,
        TWCY_IRELAND = 0x161,
        TWCY_ISRAEL = 0x3cc,
        TWCY_ITALY = 0x27,
        TWCY_IVORYCOAST = 0xe1,
        TWCY_JAMAICA = 0x1f4a,
        TWCY_JAPAN = 0x51,
        TWCY_JORDAN = 0x3c2,
        TWCY_KENYA = 0xfe,
        TWCY_KIRIBATI = 0x3fa,
        TWCY_KOREA = 0x52,
        TWCY_KUWAIT = 0x3c5,
        TWCY_LAOS = 0x3fb,
        TWCY_LEBANON = 0x3fc,
        TWCY_LIBERIA = 0xe7,
        TWCY_LIBYA = 0xda,
        TWCY_LIECHTENSTEIN = 0x29,
        TWCY_LUXENBOURG = 0x160,
        TWCY_MACAO = 0x355,
        TWCY_MADAGASCAR = 0x3fd,
        TWCY_MALAWI = 0x109,
        TWCY_MALAYSIA = 60,
        TWCY_MALDIVES = 0x3c0,
        TWCY_MALI = 0x3fe,
        TWCY_MALTA = 0x164,
        TWCY_MARSHALLIS = 0x2b4,
        TWCY_MAURITANIA = 0x3ff,
        TWCY_MAURITIUS = 230,
        TWCY_MEXICO = 3,
        TWCY_MICRONESIA = 0x2b3,
        TWCY_MIQUELON = 0x1fc,
        TWCY_MONACO = 0x21,
        TWCY_MONGOLIA = 0x400,
        TWCY_MONTSERRAT = 0x1f4b,
        TWCY_MOROCCO = 0xd4,
        TWCY_MOZAMBIQUE = 0x401,
        TWCY_NAMIBIA = 0x108,
        TWCY_NAURU = 0x402,
        TWCY_NEPAL = 0x3d1,
        TWCY_NETHERLANDS = 0x1f,
        TWCY_NETHANTILLES = 0x257,
        TWCY_NEVIS = 0x1f4c,
        TWCY_NEWCALEDONIA = 0x2af,
        TWCY_NEWZEALAND = 0x40,
        TWCY_NICARAGUA = 0x1f9,
        TWCY_NIGER = 0xe3,
        TWCY_NIGERIA = 0xea,
        TWCY_NIUE = 0x403,
        TWCY_NORFOLKI = 0x404,
        TWCY_NORWAY = 0x2f,
        TWCY_OMAN = 0x3c8,
        TWCY_PAKISTAN = 0x5c,
        TWCY_PALAU = 0x405,
        TWCY_PANAMA = 0x1fb,
        TWCY_PARAGUAY = 0x253,
        TWCY_PERU = 0x33,
        TWCY_PHILLIPPINES = 0x3f,
        TWCY_PITCAIRNIS = 0x406,
        TWCY_PNEWGUINEA = 0x2a3,
        TWCY_POLAND = 0x30,
        TWCY_PORTUGAL = 0x15f,
        TWCY_QATAR = 0x3ce,
        TWCY_REUNIONI = 0x407,
        TWCY_ROMANIA = 40,
        TWCY_RWANDA = 0xfa,
        TWCY_SAIPAN = 0x29e,
        TWCY_SANMARINO = 0x27,
        TWCY_SAOTOME = 0x409,
        TWCY_SAUDIARABIA = 0x3c6,
        TWCY_SENEGAL = 0xdd,
        TWCY_SEYCHELLESIS = 0x40a,
        TWCY_SIERRALEONE = 0x40b,
        TWCY_SINGAPORE = 0x41,
        TWCY_SOLOMONIS = 0x40c,
        TWCY_SOMALI = 0x40d,
        TWCY_SOUTHAFRICA = 0x1b,
        TWCY_SPAIN = 0x22,
        TWCY_SRILANKA = 0x5e,
        TWCY_STHELENA = 0x408,
        TWCY_STKITTS = 0x1f4d,
        TWCY_STLUCIA = 0x1f4e,
        TWCY_STPIERRE = 0x1fc,
        TWCY_STVINCENT = 0x1f4f,
        TWCY_SUDAN = 0x40e,
        TWCY_SURINAME = 0x255,
        TWCY_SWAZILAND = 0x10c,
        TWCY_SWEDEN = 0x2e,
        TWCY_SWITZERLAND = 0x29,
        TWCY_SYRIA = 0x40f,
        TWCY_TAIWAN = 0x376,
        TWCY_TANZANIA = 0xff,
        TWCY_THAILAND = 0x42,
        TWCY_TOBAGO = 0x1f50,
        TWCY_TOGO = 0xe4,
        TWCY_TONGAIS = 0x2a4,
        TWCY_TRINIDAD = 0x1f50,
        TWCY_TUNISIA = 0xd8,
        TWCY_TURKEY = 90,
        TWCY_TURKSCAICOS = 0x1f51,
        TWCY_TUVALU = 0x410,
        TWCY_UGANDA = 0x100,
        TWCY_USSR = 7,
        TWCY_UAEMIRATES = 0x3cb,
        TWCY_UNITEDKINGDOM = 0x2c,
        TWCY_USA = 1,
        TWCY_URUGUAY = 0x256,
        TWCY_VANUATU = 0x411,
        TWCY_VATICANCITY = 0x27,
        TWCY_VENEZUELA = 0x3a,
        TWCY_WAKE = 0x412,
        TWCY_WALLISIS = 0x413,
        TWCY_WESTERNSAHARA = 0x414,
        TWCY_WESTERNSAMOA = 0x415,
        TWCY_YEMEN = 0x416,
        TWCY_YUGOSLAVIA = 0x26,
        TWCY_ZAIRE = 0xf3,
        TWCY_ZAMBIA = 260,
        TWCY_ZIMBABWE = 0x107,
        /// <summary>
        /// This block comes after ZIMBABWE and is out of alphabetical order; only the numeric
        /// values matter to callers.
        /// </summary>
        TWCY_ALBANIA = 0x163,
        TWCY_ARMENIA = 0x176,
        TWCY_AZERBAIJAN = 0x3e2,
        TWCY_BELARUS = 0x177,
        TWCY_BOSNIAHERZGO = 0x183,
        TWCY_CAMBODIA = 0x357,
        TWCY_CROATIA = 0x181,
        TWCY_CZECHREPUBLIC = 0x1a4,
        TWCY_DIEGOGARCIA = 0xf6,
        TWCY_ERITREA = 0x123,
        TWCY_ESTONIA = 0x174,
        TWCY_GEORGIA = 0x3e3,
        TWCY_LATVIA = 0x173,
        TWCY_LESOTHO = 0x10a,
        TWCY_LITHUANIA = 0x172,
        TWCY_MACEDONIA = 0x185,
        TWCY_MAYOTTEIS = 0x10d,
        TWCY_MOLDOVA = 0x175,
        TWCY_MYANMAR = 0x5f,
        TWCY_NORTHKOREA = 0x352,
        TWCY_PUERTORICO = 0x313,
        TWCY_RUSSIA = 7,
        TWCY_SERBIA = 0x17d,
        TWCY_SLOVAKIA = 0x1a5,
        TWCY_SLOVENIA = 0x182,
        TWCY_SOUTHKOREA = 0x52,
        TWCY_UKRAINE = 380,
        TWCY_USVIRGINIS = 0x154,
        TWCY_VIETNAM = 0x54
    }

    /// <summary>
    /// Three values, 0 to 2, with TWDX_NONE as the default for an unset field of this type.
    /// </summary>
    [System.Runtime.InteropServices.Guid("9B2DCB8C-F6F9-4B9F-A470-F735B31982AE")]
    public enum ImgXTwain_DuplexCapability
    {
        TWDX_NONE               = 0x0000,
        ImgXTwain_DC_NODUPLEX   = TWDX_NONE,
        TWDX_1PASSDUPLEX        = 0x0001,
        TWDX_2PASSDUPLEX        = 0x0002
    }

    /// <summary>
    /// Negative, consecutive int values from -2147220684 to -2147220680, compared as signed ints
    /// just as declared.
    /// </summary>
    [System.Runtime.InteropServices.Guid("7937F8DE-A0E8-497F-83D0-B5316A941AE1")]
    public enum ImgXTwain_Errors
    {
        ixteInvalidIndex = -2147220684,
        ixteInvalidSource = -2147220683,
        ixteInvalidHandle = -2147220682,
        ixteTwainNotOpen = -2147220681,
        ixteInvalidParameter = -2147220680
    }

    /// <summary>
    /// Declaration order differs from numeric order: SizeA4 is 1 and JisB5 is 2 but both appear far
    /// down the list. Enum.GetValues returns the values sorted by number, so lists built from it
    /// differ from this order.
    /// </summary>
    [System.Runtime.InteropServices.Guid("D2337767-981B-4C20-BBFA-F3BA00515D63")]
    public enum ImgXTwain_FrameSize
    {
        /// <summary>
        /// Zero is also the value of a default ImgXTwain_FrameSize, so an unset field reads as
        /// None.
        /// </summary>
        None = 0,
        LetterUS = 3,
        LegalUS = 4,
        SizeA5 = 5,
        USLedger = 9,
        USExecutive = 10,
        SizeA3 = 11,
        SizeA6 = 13,
        SizeC4 = 14,
        SizeC5 = 15,
        SizeC6 = 16,
        Size4A0 = 17,
        Size2A0 = 18,
        SizeA0 = 19,
        SizeA1 = 20,
        SizeA2 = 21,
        SizeA4 = 1,
        SizeA7 = 22,
        SizeA8 = 23,
        SizeA9 = 24,
        SizeA10 = 25,
        IsoB0 = 26,
        IsoB1 = 27,
        IsoB2 = 28,
        IsoB3 = 12,
        IsoB4 = 6,
        IsoB5 = 29,
        IsoB6 = 7,
        IsoB7 = 30,
        IsoB8 = 31,
        IsoB9 = 32,
        IsoB10 = 33,
        JisB0 = 34,
        JisB1 = 35,
        JisB2 = 36,
        JisB3 = 37,
        JisB4 = 38,
        JisB5 = 2,
        JisB6 = 39,
        JisB7 = 40,
        JisB8 = 41,
        JisB9 = 42,
        JisB10 = 43,
        SizeC0 = 44,
        SizeC1 = 45,
        SizeC2 = 46,
        SizeC3 = 47,
        SizeC7 = 48,
        SizeC8 = 49,
        SizeC9 = 50,
        SizeC10 = 51,
        USStatement = 52,
        BusinessCard = 53
    }
}

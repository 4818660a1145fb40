/*
 * The interop declarations of the TWAIN component that the other files of this assembly and the
 * scan form use but that no file held: the coclass interface ImgXTwain, the source collection
 * ImgXTwain_Sources, the event interface __ImgXTwain_Event with its five events, the properties and
 * events of ImgXTwainClass that the scan form reaches (DispIds as in ImgXTwain___v7), and the event
 * provider's event accessors over its add_/remove_ methods plus the Finalize that its Dispose calls
 * (unadvises the remaining sinks and releases the connection point).
 */
namespace TORDEREL.Interop.ImgXTwain61
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// CoClass lets `new ImgXTwain()` compile and create an ImgXTwainClass. This interface shares
    /// its GUID with _ImgXTwain, so casting the wrapper to it asks the component for the
    /// methods-only view, and the events come from __ImgXTwain_Event.
    /// </summary>
    [ComImport, Guid("1509E650-FE16-44B0-969A-9D38A9F07D8A"), CoClass(typeof(ImgXTwainClass))]
    public interface ImgXTwain : _ImgXTwain, __ImgXTwain_Event { }

    /// <summary>
    /// Same GUID as _ImgXTwain_Sources, so a cast to either type issues the same QueryInterface,
    /// and foreach works through the inherited GetEnumerator.
    /// </summary>
    [ComImport, Guid("F473DA9B-F5C1-48CF-BBBC-1CCDA0CFC54A")]
    public interface ImgXTwain_Sources : _ImgXTwain_Sources
    {
        /// <summary>
        /// Read-only. Each read calls into the component, so the value is not cached between reads.
        /// </summary>
        int count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// ComEventInterface pairs this event view with the outgoing interface __ImgXTwain and the
    /// provider class. An add or remove on a wrapper is routed to that provider, which connects a
    /// sink to the component.
    /// </summary>
    [ComEventInterface(typeof(__ImgXTwain), typeof(__ImgXTwain_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface __ImgXTwain_Event
    {
        /// <summary>
        /// Handlers take Image by ref to match the In/Out interface pointer of the ImageAcquired
        /// method.
        /// </summary>
        event __ImgXTwain_ImageAcquiredEventHandler ImageAcquired;
        event __ImgXTwain_AcquireCanceledEventHandler AcquireCanceled;
        event __ImgXTwain_TwainErrorEventHandler TwainError;
        event __ImgXTwain_CanCloseTwainEventHandler CanCloseTwain;
        event __ImgXTwain_AcquireFinishedEventHandler AcquireFinished;
    }

    public partial class ImgXTwainClass
    {
        /// <summary>
        /// Each DispId matches the same property on ImgXTwain___v7, so late-bound access through
        /// the class or that interface reaches one member. Here CurrentSource declares only a
        /// getter, although the interface also has a setter.
        /// </summary>
        [DispId(1745027087)]
        public virtual extern string CurrentSource { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1745027075)]
        public virtual extern ImgXTwain_Sources Sources { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1745027086)]
        public virtual extern bool FeederEnabled { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1745027078)]
        public virtual extern ImgXTwain_PixelTypes PixelType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1745027077)]
        public virtual extern int Resolution { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1745027115)]
        public virtual extern bool DuplexEnabled { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1745027114)]
        public virtual extern ImgXTwain_DuplexCapability DuplexSupport { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// These extern events have no managed body. The runtime forwards their add and remove to
        /// the event provider named on __ImgXTwain_Event.
        /// </summary>
        public virtual extern event __ImgXTwain_ImageAcquiredEventHandler ImageAcquired;
        public virtual extern event __ImgXTwain_AcquireCanceledEventHandler AcquireCanceled;
        public virtual extern event __ImgXTwain_TwainErrorEventHandler TwainError;
        public virtual extern event __ImgXTwain_CanCloseTwainEventHandler CanCloseTwain;
        public virtual extern event __ImgXTwain_AcquireFinishedEventHandler AcquireFinished;
    }

    internal sealed partial class __ImgXTwain_EventProvider
    {
        /// <summary>
        /// Explicit implementations send each interface event to the provider's add_ and remove_
        /// methods, so subscribing through __ImgXTwain_Event reaches the same sink list.
        /// </summary>
        event __ImgXTwain_ImageAcquiredEventHandler __ImgXTwain_Event.ImageAcquired { add => add_ImageAcquired(value); remove => remove_ImageAcquired(value); }
        event __ImgXTwain_AcquireCanceledEventHandler __ImgXTwain_Event.AcquireCanceled { add => add_AcquireCanceled(value); remove => remove_AcquireCanceled(value); }
        event __ImgXTwain_TwainErrorEventHandler __ImgXTwain_Event.TwainError { add => add_TwainError(value); remove => remove_TwainError(value); }
        event __ImgXTwain_CanCloseTwainEventHandler __ImgXTwain_Event.CanCloseTwain { add => add_CanCloseTwain(value); remove => remove_CanCloseTwain(value); }
        event __ImgXTwain_AcquireFinishedEventHandler __ImgXTwain_Event.AcquireFinished { add => add_AcquireFinished(value); remove => remove_AcquireFinished(value); }

        public void Finalize()
        {
            // With no connection point there is nothing to unadvise or release, so the method
            // returns before reading the sink list.
            if (this.m_ConnectionPoint == null) return;
            // Each sink helper holds the cookie its connection returned, and Unadvise with that
            // cookie stops the component calling that sink.
            foreach (__ImgXTwain_SinkHelper eventSinkHelper in this.m_aEventSinkHelpers)
                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            // The release comes only after every sink is unadvised, because Unadvise needs the
            // live connection point.
            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
        }
    }
}

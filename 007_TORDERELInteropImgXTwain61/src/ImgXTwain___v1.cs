/*
 * Declares the managed view of a COM scanning component so .NET code can call it directly. The
 * runtime routes each call to the component, either through the interface table or by dispatch ID.
 * Properties hold scan settings such as brightness, contrast, resolution, pixel type, paper size,
 * feeder and duplex, and read-only properties report the device state. Methods open and close the
 * session, choose a source, start an acquisition, query capabilities and step pages through the
 * feeder. Scanned pages come out through the ImgX property.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TORDEREL.Interop.ImgXTwain61
{
    /// <summary>
    /// ComImport with this Guid means the interface has no managed implementation and is bound to
    /// the component by that identifier. The component's table of entry points follows the order in
    /// which members are declared, so adding, removing or reordering members here would call the
    /// wrong entry points.
    /// </summary>
    [ComImport]
    [Guid("7DA6B24B-3417-471F-BDEF-339E955238FE")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ImgXTwain___v1
    {
        /// <summary>
        /// Read-only, and returns the component's object as a COM interface pointer, which the
        /// runtime wraps for managed use.
        /// </summary>
        [DispId(1745027093)]
        ImgX6.ImgX ImgX
        {
            // InternalCall leaves the body to the runtime's interop stub, which forwards the call
            // to the COM object; every accessor and method below uses it.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027093)]
            get;
        }

        /// <summary>
        /// The getter and setter carry the same DispId, so callers that bind late by dispatch ID
        /// see one read-write property; [param: In] marks the value as passed into the component
        /// only.
        /// </summary>
        [DispId(1745027092)]
        bool AutoBrightness
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027092)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027092)]
            [param: In]
            set;
        }

        [DispId(1745027091)]
        bool AutoFeed
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027091)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027091)]
            [param: In]
            set;
        }

        [DispId(1745027090)]
        int BitDepth
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027090)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027090)]
            [param: In]
            set;
        }

        [DispId(1745027089)]
        int Brightness
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027089)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027089)]
            [param: In]
            set;
        }

        [DispId(1745027088)]
        int Contrast
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027088)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027088)]
            [param: In]
            set;
        }

        /// <summary>
        /// The source name is marshaled as a BSTR in both directions, so the component receives and
        /// returns its own string copies.
        /// </summary>
        [DispId(1745027087)]
        string CurrentSource
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027087)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027087)]
            set;
        }

        [DispId(1745027086)]
        bool FeederEnabled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027086)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027086)]
            [param: In]
            set;
        }

        /// <summary>
        /// Has no setter, so managed code can only read this value.
        /// </summary>
        [DispId(1745027085)]
        bool FeederLoaded
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027085)]
            get;
        }

        [DispId(1745027084)]
        int FeederOrder
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027084)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027084)]
            [param: In]
            set;
        }

        [DispId(1745027083)]
        double Gamma
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027083)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027083)]
            [param: In]
            set;
        }

        [DispId(1745027082)]
        bool Indicators
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            [param: In]
            set;
        }

        [DispId(1745027081)]
        int MaxCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            [param: In]
            set;
        }

        /// <summary>
        /// Read-only, like PhysicalWidth below; no unit is fixed by this declaration.
        /// </summary>
        [DispId(1745027080)]
        int PhysicalHeight
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            get;
        }

        [DispId(1745027079)]
        int PhysicalWidth
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            get;
        }

        [DispId(1745027078)]
        ImgXTwain_PixelTypes PixelType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027078)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027078)]
            [param: In]
            set;
        }

        [DispId(1745027077)]
        int Resolution
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            [param: In]
            set;
        }

        [DispId(1745027076)]
        double Scaling
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            [param: In]
            set;
        }

        /// <summary>
        /// Returns the list of sources as an interface pointer rather than a value, so the caller
        /// holds a reference to a live component object.
        /// </summary>
        [DispId(1745027075)]
        ImgXTwain_Sources Sources
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027075)]
            get;
        }

        [DispId(1745027074)]
        ImgXTwain_Units Units
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            [param: In]
            set;
        }

        [DispId(1745027073)]
        int XFerCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            [param: In]
            set;
        }

        [DispId(1745027072)]
        int ZoomFactor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            [param: In]
            set;
        }

        /// <summary>
        /// All four text arguments are marshaled as BSTR, and the two version numbers are 16-bit
        /// shorts, so larger values do not fit.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809368)]
        void SetApplicationInformation([MarshalAs(UnmanagedType.BStr), In] string Manufacturer, [MarshalAs(UnmanagedType.BStr), In] string ProductFamily, [MarshalAs(UnmanagedType.BStr), In] string ProductName, [MarshalAs(UnmanagedType.BStr), In] string VersionInfo, [In] short VersionMajor, [In] short VersionMinor, [In] ImgXTwain_Countries Country, [In] ImgXTwain_Languages Language);
        /// <summary>
        /// The window handle is passed as a 32-bit int, so the caller converts its handle before
        /// the call; the result is returned as a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809369)]
        bool OpenTwain([In] int hWnd);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809370)]
        void CloseTwain();
        /// <summary>
        /// [Optional] with no default value means a C# caller that leaves hWnd out passes 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809371)]
        void SelectSource([In][Optional] int hWnd);
        /// <summary>
        /// Leaving out both arguments passes HideInterface as false and hWnd as 0, so a call with
        /// no arguments shows the scanner's own interface.
        /// </summary>
        [DispId(1610809372)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Acquire([In][Optional, DefaultParameterValue(false)] bool HideInterface, [In][Optional] int hWnd);
        /// <summary>
        /// Takes the same capability enum as HasCapability below, and the answer comes back as a
        /// bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809373)]
        bool QuerySupport([In] ImgXTwain_Capabilities capID);
        /// <summary>
        /// All three ints are in/out: the caller's current values go to the component, and whatever
        /// it writes back replaces them. For example, int cur = 0, min = 0, max = 0 may come back
        /// with new values in all three.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809374)]
        void GetCapRange([In] ImgXTwain_RangeCapabilities capType, [In][Out] ref int CurrentValue, [In][Out] ref int MinValue, [In][Out] ref int MaxValue);
        /// <summary>
        /// The array goes by reference and, by default, as a SAFEARRAY, so the component can hand
        /// back a different array than the one passed in; the return value is a separate int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809375)]
        int GetResolutionValues([In][Out] ref int[] resArray);
        /// <summary>
        /// FeedPage, ClearPage and RewindPage take no arguments and return nothing, so any failure
        /// can only come back as a COM error surfaced as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809376)]
        void FeedPage();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809377)]
        void ClearPage();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809378)]
        void RewindPage();

        /// <summary>
        /// From here on, DispIds do not follow declaration order; for example, PendingTransfers and
        /// DeviceOnline sit on either side of FeederControl's id. Late binding uses the id, while
        /// early binding uses the declared position.
        /// </summary>
        [DispId(1745027107)]
        bool TwainDLLExists
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027107)]
            get;
        }

        /// <summary>
        /// Read-only count taken from the component.
        /// </summary>
        [DispId(1745027108)]
        int PendingTransfers
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027108)]
            get;
        }

        [DispId(1745027110)]
        bool DeviceOnline
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027110)]
            get;
        }

        /// <summary>
        /// Has its own DispId, so it is a separate setting from FeederEnabled, even though both are
        /// read-write bools.
        /// </summary>
        [DispId(1745027109)]
        bool FeederControl
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027109)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027109)]
            [param: In]
            set;
        }

        /// <summary>
        /// Shares its argument type with QuerySupport but has a distinct DispId and entry point.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809385)]
        bool HasCapability([In] ImgXTwain_Capabilities capID);

        [DispId(1745027115)]
        bool DuplexEnabled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027115)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027115)]
            [param: In]
            set;
        }

        /// <summary>
        /// Read-only; reports duplex support as an enum value, while DuplexEnabled above is the
        /// bool switch.
        /// </summary>
        [DispId(1745027114)]
        ImgXTwain_DuplexCapability DuplexSupport
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027114)]
            get;
        }

        [DispId(1745027116)]
        bool InterfaceCanBeHidden
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027116)]
            get;
        }

        /// <summary>
        /// Takes no arguments; callers that hold the Sources object read it again afterwards to see
        /// the refreshed list.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809397)]
        void RefreshSources();

        /// <summary>
        /// Last entry in the interface table; any new member added to the component must be
        /// declared after it to keep the earlier positions intact.
        /// </summary>
        [DispId(1745027126)]
        ImgXTwain_FrameSize FrameSize
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027126)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027126)]
            [param: In]
            set;
        }
    }
}

/*
 * Declares a hidden dual COM interface that .NET code uses to call an unmanaged scanner component.
 * Every member is an InternalCall stub, so each call goes straight through the runtime-callable
 * wrapper and no managed code runs. Properties carry device settings and read-only status, and
 * methods open and close the session, pick a source, acquire pages and query capabilities. No
 * InterfaceType is given, so the interface is dual: each member's vtable slot follows its
 * declaration order, and that order must match the component's type library.
 */
namespace TORDEREL.Interop.ImgXTwain61
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid makes the runtime ask the COM object for this IID when it is cast
    /// to the interface. If the Guid is changed, that query fails and the cast throws
    /// InvalidCastException.
    /// </summary>
    [ComImport]
    [Guid("F4557803-CF8E-4DDB-A9D2-620386D2E1E8")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ImgXTwain___v4
    {
        /// <summary>
        /// The returned object is marshalled as a COM interface pointer and reaches the caller
        /// inside a runtime-callable wrapper.
        /// </summary>
        [DispId(0x68030015)]
        ImgX6.ImgX ImgX { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030015)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x68030014)]
        bool AutoBrightness { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030014)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030014)] [param: In] set; }

        [DispId(0x68030013)]
        bool AutoFeed { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030013)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030013)] [param: In] set; }

        [DispId(0x68030012)]
        int BitDepth { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030012)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030012)] [param: In] set; }

        [DispId(0x68030011)]
        int Brightness { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030011)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030011)] [param: In] set; }

        [DispId(0x68030010)]
        int Contrast { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030010)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030010)] [param: In] set; }

        /// <summary>
        /// Strings cross the boundary as BSTRs in both directions, here and in
        /// SetApplicationInformation.
        /// </summary>
        [DispId(0x6803000f)]
        string CurrentSource { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000f)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000f)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x6803000e)]
        bool FeederEnabled { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000e)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000e)] [param: In] set; }

        /// <summary>
        /// FeederLoaded has only a getter, so it cannot be assigned from .NET. The same holds for
        /// PhysicalHeight, PhysicalWidth, Sources and the status properties further down.
        /// </summary>
        [DispId(0x6803000d)]
        bool FeederLoaded { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000d)] get; }

        [DispId(0x6803000c)]
        int FeederOrder { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000c)] [param: In] set; }

        [DispId(0x6803000b)]
        double Gamma { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000b)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000b)] [param: In] set; }

        [DispId(0x6803000a)]
        bool Indicators { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000a)] [param: In] set; }

        [DispId(0x68030009)]
        int MaxCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030009)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030009)] [param: In] set; }

        [DispId(0x68030008)]
        int PhysicalHeight { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030008)] get; }

        [DispId(0x68030007)]
        int PhysicalWidth { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030007)] get; }

        /// <summary>
        /// Enum-typed members cross the boundary as their underlying integer values.
        /// </summary>
        [DispId(0x68030006)]
        ImgXTwain_PixelTypes PixelType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030006)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030006)] [param: In] set; }

        [DispId(0x68030005)]
        int Resolution { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030005)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030005)] [param: In] set; }

        [DispId(0x68030004)]
        double Scaling { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)] [param: In] set; }

        [DispId(0x68030003)]
        ImgXTwain_Sources Sources { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030003)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x68030002)]
        ImgXTwain_Units Units { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030002)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030002)] [param: In] set; }

        [DispId(0x68030001)]
        int XFerCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)] [param: In] set; }

        [DispId(0x68030000)]
        int ZoomFactor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)] [param: In] set; }

        /// <summary>
        /// VersionMajor and VersionMinor are 16-bit shorts, so a value such as 40000 does not fit
        /// and will not compile as a constant argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030018)]
        void SetApplicationInformation([In, MarshalAs(UnmanagedType.BStr)] string Manufacturer, [In, MarshalAs(UnmanagedType.BStr)] string ProductFamily, [In, MarshalAs(UnmanagedType.BStr)] string ProductName, [In, MarshalAs(UnmanagedType.BStr)] string VersionInfo, [In] short VersionMajor, [In] short VersionMinor, [In] ImgXTwain_Countries Country, [In] ImgXTwain_Languages Language);
        /// <summary>
        /// By default on COM interfaces, bool results and arguments are marshalled as VARIANT_BOOL
        /// rather than as a 4-byte BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030019)]
        bool OpenTwain([In] int hWnd);
        [DispId(0x6003001a), MethodImpl(MethodImplOptions.InternalCall)]
        void CloseTwain();
        /// <summary>
        /// The parameter is marked Optional but has no DefaultParameterValue. A C# call that leaves
        /// hWnd out therefore passes default(int), which is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001b)]
        void SelectSource([In, Optional] int hWnd);
        /// <summary>
        /// Calling Acquire() with no arguments passes HideInterface as false, from
        /// DefaultParameterValue, and hWnd as 0, from default(int).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001c)]
        void Acquire([In, Optional, DefaultParameterValue(false)] bool HideInterface, [In, Optional] int hWnd);
        [DispId(0x6003001d), MethodImpl(MethodImplOptions.InternalCall)]
        bool QuerySupport([In] ImgXTwain_Capabilities capID);
        /// <summary>
        /// All three ints are passed by reference in both directions, so the caller must supply
        /// variables. Whatever the component writes into them replaces the caller's values on
        /// return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001e)]
        void GetCapRange([In] ImgXTwain_RangeCapabilities capType, [Out, In] ref int CurrentValue, [Out, In] ref int MinValue, [Out, In] ref int MaxValue);
        /// <summary>
        /// By default, arrays on COM interfaces are marshalled as SAFEARRAYs. Because resArray is
        /// passed by reference, the component may hand back a different array, of another length,
        /// in it. The int return value is separate from that array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001f)]
        int GetResolutionValues([In, Out] ref int[] resArray);
        /// <summary>
        /// FeedPage, ClearPage and RewindPage take and return nothing. A failure HRESULT from any
        /// of them surfaces as a thrown exception.
        /// </summary>
        [DispId(0x60030020), MethodImpl(MethodImplOptions.InternalCall)]
        void FeedPage();
        [DispId(0x60030021), MethodImpl(MethodImplOptions.InternalCall)]
        void ClearPage();
        [DispId(0x60030022), MethodImpl(MethodImplOptions.InternalCall)]
        void RewindPage();
        [DispId(0x68030023)]
        bool TwainDLLExists { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030023)] get; }

        [DispId(0x68030024)]
        int PendingTransfers { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030024)] get; }

        /// <summary>
        /// From here the DispIds no longer follow declaration order: DeviceOnline is declared
        /// before FeederControl. Late-bound callers rely on the DispId and early-bound callers on
        /// the declared slot, so neither the numbers nor the order can change.
        /// </summary>
        [DispId(0x68030026)]
        bool DeviceOnline { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030026)] get; }

        [DispId(0x68030025)]
        bool FeederControl { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030025)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030025)] [param: In] set; }

        [DispId(0x60030029), MethodImpl(MethodImplOptions.InternalCall)]
        bool HasCapability([In] ImgXTwain_Capabilities capID);
        [DispId(0x6803002b)]
        bool DuplexEnabled { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002b)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002b)] [param: In] set; }

        [DispId(0x6803002a)]
        ImgXTwain_DuplexCapability DuplexSupport { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002a)] get; }

        [DispId(0x6803002c)]
        bool InterfaceCanBeHidden { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002c)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030035)]
        void RefreshSources();
        /// <summary>
        /// FrameSize is the last declared member and so holds the final vtable slot. New members
        /// can only be appended after it without shifting the slots of existing ones.
        /// </summary>
        [DispId(0x68030036)]
        ImgXTwain_FrameSize FrameSize { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030036)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030036)] [param: In] set; }
    }
}

/*
 * Declares the managed view of a COM scanner-control object, so .NET code can drive it through
 * interop. Each property and method has no managed body; the runtime forwards every call to the
 * component. Settings such as brightness, resolution, pixel type and feeder flags are get/set
 * properties on that one object. The methods open and close the TWAIN session, choose a source,
 * acquire pages, and query capability support and ranges. All state lives in the COM object, and
 * the declarations themselves impose no call order.
 */
namespace TORDEREL.Interop.ImgXTwain61
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using ImgX6;

    /// <summary>
    /// The Guid must match the interface id the component registers; with ComImport the runtime
    /// uses it to get this interface from the object, so a wrong value makes the cast fail.
    /// </summary>
    [Guid("9B82FF53-F48A-4E83-9A36-5D9D3B7E7DD4")]
    [ComImport]
    [TypeLibType((short) 16)]
    public interface ImgXTwain___v6
    {
        /// <summary>
        /// ImgX is read-only and returns a COM interface pointer, which the runtime wraps in a
        /// callable wrapper.
        /// </summary>
        [DispId(0x68030015)]
        ImgX ImgX { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030015)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030014)]
        bool AutoBrightness { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030014)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030014)] set; }
        [DispId(0x68030013)]
        bool AutoFeed { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030013)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030013)] set; }
        [DispId(0x68030012)]
        int BitDepth { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030012)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030012)] set; }
        [DispId(0x68030011)]
        int Brightness { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030011)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030011)] set; }
        [DispId(0x68030010)]
        int Contrast { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030010)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030010)] set; }
        /// <summary>
        /// CurrentSource crosses as a BSTR in both directions.
        /// </summary>
        [DispId(0x6803000f)]
        string CurrentSource { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000f)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000f)] set; }
        [DispId(0x6803000e)]
        bool FeederEnabled { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000e)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000e)] set; }
        /// <summary>
        /// FeederLoaded, like PhysicalHeight and PhysicalWidth below, has only a getter, so
        /// assigning it does not compile.
        /// </summary>
        [DispId(0x6803000d)]
        bool FeederLoaded { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000d)] get; }
        [DispId(0x6803000c)]
        int FeederOrder { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000c)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000c)] set; }
        [DispId(0x6803000b)]
        double Gamma { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000b)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000b)] set; }
        [DispId(0x6803000a)]
        bool Indicators { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000a)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000a)] set; }
        [DispId(0x68030009)]
        int MaxCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030009)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030009)] set; }
        [DispId(0x68030008)]
        int PhysicalHeight { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030008)] get; }
        [DispId(0x68030007)]
        int PhysicalWidth { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030007)] get; }
        /// <summary>
        /// The enum-typed properties such as PixelType and Units cross as plain integers, so a cast
        /// integer outside the enum reaches the component unchecked on the managed side.
        /// </summary>
        [DispId(0x68030006)]
        ImgXTwain_PixelTypes PixelType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030006)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030006)] set; }
        [DispId(0x68030005)]
        int Resolution { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030005)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030005)] set; }
        [DispId(0x68030004)]
        double Scaling { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)] set; }
        [DispId(0x68030003)]
        ImgXTwain_Sources Sources { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030003)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030002)]
        ImgXTwain_Units Units { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030002)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030002)] set; }
        [DispId(0x68030001)]
        int XFerCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)] set; }
        [DispId(0x68030000)]
        int ZoomFactor { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)] set; }
        /// <summary>
        /// Identity strings go as BSTRs and the version parts as 16-bit shorts, so a version part
        /// above 32767 cannot be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030018)]
        void SetApplicationInformation([param: In, MarshalAs(UnmanagedType.BStr)] string Manufacturer, [In, MarshalAs(UnmanagedType.BStr)] string ProductFamily, [In, MarshalAs(UnmanagedType.BStr)] string ProductName, [In, MarshalAs(UnmanagedType.BStr)] string VersionInfo, [In] short VersionMajor, [In] short VersionMinor, [In] ImgXTwain_Countries Country, [In] ImgXTwain_Languages Language);
        /// <summary>
        /// The window handle is a 32-bit int, not IntPtr, so callers must narrow a handle such as
        /// Form.Handle before passing it.
        /// </summary>
        [DispId(0x60030019), MethodImpl(MethodImplOptions.InternalCall)]
        bool OpenTwain([In] int hWnd);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001a)]
        void CloseTwain();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001b)]
        void SelectSource([Optional, In] int hWnd);
        /// <summary>
        /// HideInterface defaults to false and hWnd is optional too, so Acquire() with no arguments
        /// is a valid C# call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001c)]
        void Acquire([Optional, DefaultParameterValue(false), In] bool HideInterface, [In, Optional] int hWnd);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001d)]
        bool QuerySupport([In] ImgXTwain_Capabilities capID);
        /// <summary>
        /// All three ints are passed by reference both ways, so callers must initialize the locals
        /// and then read the current, minimum and maximum values back from them.
        /// </summary>
        [DispId(0x6003001e), MethodImpl(MethodImplOptions.InternalCall)]
        void GetCapRange([In] ImgXTwain_RangeCapabilities capType, [In, Out] ref int CurrentValue, [Out, In] ref int MinValue, [Out, In] ref int MaxValue);
        /// <summary>
        /// resArray is passed by reference, so the component may hand back a different array than
        /// the one supplied.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001f)]
        int GetResolutionValues([In, Out] ref int[] resArray);
        /// <summary>
        /// FeedPage, ClearPage and RewindPage take no arguments and return nothing, so a failed
        /// HRESULT surfaces only as a COM exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030020)]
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
        /// DeviceOnline sits before FeederControl although its DispId is higher; because vtable
        /// slots follow declaration order, swapping them would misroute calls.
        /// </summary>
        [DispId(0x68030026)]
        bool DeviceOnline { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030026)] get; }
        [DispId(0x68030025)]
        bool FeederControl { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030025)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030025)] set; }
        /// <summary>
        /// HasCapability takes the same capability enum as QuerySupport, and both answer only yes
        /// or no.
        /// </summary>
        [DispId(0x60030029), MethodImpl(MethodImplOptions.InternalCall)]
        bool HasCapability([In] ImgXTwain_Capabilities capID);
        [DispId(0x6803002b)]
        bool DuplexEnabled { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002b)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002b)] set; }
        [DispId(0x6803002a)]
        ImgXTwain_DuplexCapability DuplexSupport { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002a)] get; }
        [DispId(0x6803002c)]
        bool InterfaceCanBeHidden { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803002c)] get; }
        [DispId(0x60030035), MethodImpl(MethodImplOptions.InternalCall)]
        void RefreshSources();
        /// <summary>
        /// Unlike the read-only PhysicalWidth and PhysicalHeight, FrameSize can be both read and
        /// set.
        /// </summary>
        [DispId(0x68030036)]
        ImgXTwain_FrameSize FrameSize { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030036)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030036)] set; }
    }
}

#pragma warning disable CS1591
namespace TORDEREL.Interop.ImgXTwain61 {
    /// <summary>
    /// ComImport means no managed class ever implements this interface; a caller gets it by casting
    /// a COM object, and the runtime queries that object for the interface id given in the Guid.
    /// With no InterfaceType attribute the interface is dual, so early-bound calls go through
    /// vtable slots in declaration order. Reordering, inserting or removing members, including
    /// single accessors, would shift every later slot and send calls to the wrong native method.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("AEAC48AD-E492-4610-90C4-7DB3C7A977E6")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public interface ImgXTwain___v5 {
        
        /// <summary>
        /// The getter returns a COM interface pointer, which the runtime wraps as an ImgX6.ImgX
        /// object. With no setter here, a caller cannot replace the component's imaging object
        /// through this interface, only use the one it hands back.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027093)]
        ImgX6.ImgX ImgX {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027093)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// A getter and its setter share one DispId because IDispatch tells them apart by
        /// invocation kind, not by number. A bool with no MarshalAs uses the COM default,
        /// VARIANT_BOOL, so true and false cross as that type's values and not as a one-byte flag.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027092)]
        bool AutoBrightness {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027092)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // InAttribute on the setter's hidden value parameter marks the data as flowing into
            // the component only, so nothing is copied back after the call.
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027092)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-write flag with the same accessor layout as AutoBrightness; the getter reports
        /// whatever the component currently holds, which may differ from the last value assigned if
        /// the device rejected it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027091)]
        bool AutoFeed {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027091)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027091)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Passed as a plain 32-bit integer. No check happens on this side, so any limit on
        /// accepted depths is applied inside the component and shows up as an exception or an
        /// unchanged value.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027090)]
        int BitDepth {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027090)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027090)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Brightness and Contrast are plain integers that cross unchanged. Callers wanting limits
        /// before assigning can read current, minimum and maximum values through GetCapRange, which
        /// fills three integers in one call.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027089)]
        int Brightness {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027089)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027089)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        int Contrast {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Strings go in and out as BSTRs. Each read allocates a fresh managed string from the
        /// returned BSTR, so comparing two reads with == compares text, not identity.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        string CurrentSource {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027087)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027087)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// FeederEnabled can be read and set, while FeederLoaded below has only a getter, so
        /// assigning it will not compile.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027086)]
        bool FeederEnabled {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027086)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027086)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-only, so it reports device state and cannot be used to change it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        bool FeederLoaded {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// An integer setting the component interprets; no enum constrains it on the managed side,
        /// so any int value compiles.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027084)]
        int FeederOrder {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Gamma and Scaling are doubles, passed as 8-byte floating-point values with no
        /// conversion, so fractional values such as 2.2 reach the component exactly as written.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027083)]
        double Gamma {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Same bool layout as the other flags: a getter and an In setter sharing one DispId.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        bool Indicators {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A signed 32-bit integer; the interface does not reject zero or negative values, so their
        /// meaning is decided by the component.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027081)]
        int MaxCount {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// PhysicalHeight and PhysicalWidth have getters only. Their numbers are reported by the
        /// component, and nothing in this interface ties them to a unit.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027080)]
        int PhysicalHeight {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        int PhysicalWidth {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The enum crosses as its underlying integer, so a cast from an int that names no declared
        /// member still compiles and reaches the component unchanged.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        TORDEREL.Interop.ImgXTwain61.ImgXTwain_PixelTypes PixelType {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A single integer here. GetResolutionValues is the member that returns several resolution
        /// values at once in an array.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        int Resolution {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Same double marshaling as Gamma: no rounding or range check on this side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        double Scaling {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Returns an interface pointer wrapped as ImgXTwain_Sources. It is read-only here;
        /// RefreshSources is the member that asks the component to update its own list.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        TORDEREL.Interop.ImgXTwain61.ImgXTwain_Sources Sources {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// An enum setting carried as its integer value; the getter returns what the component
        /// holds.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        TORDEREL.Interop.ImgXTwain61.ImgXTwain_Units Units {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-write integer with the same accessor pattern and DispId sharing as MaxCount.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        int XFerCount {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-write integer; like the other numeric settings, nothing in the interface bounds it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        int ZoomFactor {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Eight inputs, all marked In: four BSTR strings, two 16-bit shorts and two enums. A short
        /// holds only -32768 to 32767, so a literal outside that range will not compile, and an int
        /// variable needs a cast that wraps in an unchecked context, for example (short)40000
        /// becomes 40000 - 65536 = -25536.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809368)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetApplicationInformation([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Manufacturer, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductFamily, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductName, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string VersionInfo, [global::System.Runtime.InteropServices.InAttribute()] short VersionMajor, [global::System.Runtime.InteropServices.InAttribute()] short VersionMinor, [global::System.Runtime.InteropServices.InAttribute()] TORDEREL.Interop.ImgXTwain61.ImgXTwain_Countries Country, [global::System.Runtime.InteropServices.InAttribute()] TORDEREL.Interop.ImgXTwain61.ImgXTwain_Languages Language);
        
        /// <summary>
        /// Takes a window handle as a 32-bit int and returns a bool from the component, so a caller
        /// must test the result and also handle any exception from a failing HRESULT.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809369)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool OpenTwain([global::System.Runtime.InteropServices.InAttribute()] int hWnd);
        
        /// <summary>
        /// No arguments and no result, so a caller learns of a failure only through an exception.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809370)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CloseTwain();
        
        /// <summary>
        /// OptionalAttribute with no default value lets a C# caller write SelectSource() with no
        /// argument; the compiler then supplies default(int), so the component receives 0 as hWnd.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809371)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SelectSource([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] int hWnd);
        
        /// <summary>
        /// Both parameters may be left out. Acquire() passes HideInterface false and hWnd 0, and
        /// Acquire(true) passes true and 0. The false comes from DefaultParameterValue, and the 0
        /// is the default for an int because hWnd has no explicit default.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809372)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Acquire([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool HideInterface, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] int hWnd);
        
        /// <summary>
        /// Takes a capability enum passed as its integer value and returns a VARIANT_BOOL-marshaled
        /// answer. HasCapability below has the same signature but a different DispId and slot.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809373)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool QuerySupport([global::System.Runtime.InteropServices.InAttribute()] TORDEREL.Interop.ImgXTwain61.ImgXTwain_Capabilities capID);
        
        /// <summary>
        /// capType goes in only, while the three ref ints are In/Out: their values are copied to
        /// the component and the component's values are copied back. C# requires the locals to be
        /// assigned first, so a caller writes int cur = 0, min = 0, max = 0; GetCapRange(cap, ref
        /// cur, ref min, ref max); and then reads all three.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809374)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetCapRange([global::System.Runtime.InteropServices.InAttribute()] TORDEREL.Interop.ImgXTwain61.ImgXTwain_RangeCapabilities capType, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int CurrentValue, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int MinValue, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int MaxValue);
        
        /// <summary>
        /// The array is passed by reference in both directions, so after the call the caller's
        /// variable refers to whatever array the component hands back. Its length may differ from
        /// the one passed in, and the integer return value comes separately from that array.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809375)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetResolutionValues([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref int[] resArray);
        
        /// <summary>
        /// FeedPage, ClearPage and RewindPage take no arguments and return nothing; whether they
        /// succeed can be seen only through an exception or through properties such as
        /// FeederLoaded.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809376)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FeedPage();
        
        /// <summary>
        /// Parameterless like FeedPage. Its vtable slot sits between FeedPage and RewindPage, so it
        /// must stay in that position.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809377)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ClearPage();
        
        /// <summary>
        /// Last of the page methods. The members after it carry DispIds out of numeric sequence.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809378)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RewindPage();
        
        /// <summary>
        /// The DispIds jump here and are not in ascending order from this point on. Slot order
        /// comes from declaration order, not from these numbers, so sorting members by DispId would
        /// break early-bound calls.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027107)]
        bool TwainDLLExists {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027107)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only integer reported by the component; a caller cannot reset it through this
        /// interface.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027108)]
        int PendingTransfers {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027108)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only bool marshaled as VARIANT_BOOL, like the other status flags.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027110)]
        bool DeviceOnline {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027110)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-write flag. Its DispId is one below DeviceOnline's although it is declared after
        /// it, which is another case where slot order and id order differ.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027109)]
        bool FeederControl {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027109)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027109)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Same parameter and return types as QuerySupport. They differ only in DispId and vtable
        /// slot, so the two cannot be merged or swapped without changing which native method runs.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809385)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool HasCapability([global::System.Runtime.InteropServices.InAttribute()] TORDEREL.Interop.ImgXTwain61.ImgXTwain_Capabilities capID);
        
        /// <summary>
        /// Read-write bool. DuplexSupport below is a separate read-only value of its own enum type.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027115)]
        bool DuplexEnabled {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027115)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027115)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Returns an enum value with no setter. Because it crosses as an integer, a value the
        /// managed enum does not name can still arrive and should be handled.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027114)]
        TORDEREL.Interop.ImgXTwain61.ImgXTwain_DuplexCapability DuplexSupport {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027114)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only VARIANT_BOOL reported by the component. Nothing in this interface links it to
        /// the HideInterface argument of Acquire.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027116)]
        bool InterfaceCanBeHidden {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027116)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Parameterless, with no result. Any change appears when Sources is read again.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809397)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RefreshSources();
        
        /// <summary>
        /// Last member and last vtable slot, so new members could be added only after it without
        /// moving existing slots. Its value is passed with no MarshalAs, so the default marshaling
        /// for the ImgXTwain_FrameSize type applies.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027126)]
        TORDEREL.Interop.ImgXTwain61.ImgXTwain_FrameSize FrameSize {
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027126)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [global::System.Runtime.InteropServices.DispIdAttribute(1745027126)]
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }
}
#pragma warning restore CS1591

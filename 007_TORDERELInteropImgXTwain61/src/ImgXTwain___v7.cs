/*
 * Declares the managed views of a COM scanning component, so .NET code can call it through
 * runtime-callable wrappers. The runtime forwards every member of the imported interfaces to the
 * COM object, and none of them has a managed body. ImgXTwain___v7 carries the full set of
 * properties and methods, and _ImgXTwain declares the same methods with the same DispIds but no
 * properties. _ImgXTwain_Sources lets a source collection be walked with foreach. __ImgXTwain and
 * the five delegates describe the events the component raises. On the two vtable interfaces a
 * failure HRESULT becomes a COMException, while the event methods keep their raw signatures.
 */
namespace TORDEREL.Interop.ImgXTwain61
{
    /// <summary>
    /// No InterfaceType attribute is given, so the runtime treats this interface as dual and calls
    /// members by vtable slot in declaration order. Inserting, removing or reordering any member
    /// shifts every later slot, and calls then reach the wrong function. Each property and each of
    /// its accessors carry the same DispId, so early-bound and late-bound access reach one member.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("8BC377E0-3029-47DF-B694-1005A08287C2")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public interface ImgXTwain___v7
    {
        /// <summary>
        /// Only a getter is declared. The result arrives as a COM interface pointer, and the
        /// runtime wraps it as ImgX6.ImgX, so the caller works with the component's object through
        /// that wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
        ImgX6.ImgX ImgX { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027093)] [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// In COM interop a bool travels as VARIANT_BOOL by default, so the getter yields true or
        /// false. The In attribute on the setter's value marks it as flowing into the component
        /// only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
        bool AutoBrightness { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027092)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027092)] [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
        bool AutoFeed { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027091)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027091)] [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        /// <summary>
        /// No managed code checks an integer before it reaches the component. If the component
        /// rejects the value with a failure HRESULT, the setter throws a COMException rather than
        /// returning quietly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
        int BitDepth { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027090)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027090)] [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        /// <summary>
        /// These properties have no managed backing field. Every assignment calls the component at
        /// once, and every read calls the getter again, so a value read back reflects the
        /// component's state, not what was last assigned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
        int Brightness { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027089)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027089)] [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        int Contrast { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027088)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027088)] [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        /// <summary>
        /// The string crosses as a BSTR both ways. The setter's managed string is copied into a
        /// BSTR for the call. The getter's BSTR is converted to a managed string and released by
        /// the marshaler. A null managed string is passed as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        string CurrentSource { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027087)] [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027087)] [param: System.Runtime.InteropServices.InAttribute()] [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
        bool FeederEnabled { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027086)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027086)] [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        /// <summary>
        /// No setter is declared, so assigning to this property does not compile. Each read queries
        /// the component afresh.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        bool FeederLoaded { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027085)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
        int FeederOrder { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027084)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027084)] [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        /// <summary>
        /// A double crosses as an unchanged 8-byte floating-point value. The marshaling layer does
        /// no rounding or scaling.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
        double Gamma { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027083)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027083)] [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        bool Indicators { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027082)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027082)] [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
        int MaxCount { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027081)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027081)] [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        /// <summary>
        /// Read-only like PhysicalWidth below. Both return plain ints, and nothing on the managed
        /// side attaches a unit to them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
        int PhysicalHeight { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027080)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        int PhysicalWidth { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027079)] get; }
        
        /// <summary>
        /// Enum-typed members marshal as their underlying integer. Any integer cast to the enum
        /// type reaches the component unchecked, even if it is not a named member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        TORDEREL.Interop.ImgXTwain61.ImgXTwain_PixelTypes PixelType { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027078)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027078)] [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        int Resolution { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027077)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027077)] [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        double Scaling { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027076)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027076)] [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        /// <summary>
        /// Read-only. The interface pointer the component returns is wrapped by the runtime in the
        /// ImgXTwain_Sources type, and each read makes a fresh call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        TORDEREL.Interop.ImgXTwain61.ImgXTwain_Sources Sources { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027075)] [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        TORDEREL.Interop.ImgXTwain61.ImgXTwain_Units Units { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027074)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027074)] [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        int XFerCount { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027073)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027073)] [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        int ZoomFactor { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027072)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027072)] [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        /// <summary>
        /// The four strings go as BSTRs and the two version parts as 16-bit shorts. A caller
        /// holding int versions must cast them, so values outside -32768..32767 wrap rather than
        /// fail. Country and language travel as the integers of their enum values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809368)]
        void SetApplicationInformation([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Manufacturer, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductFamily, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string VersionInfo, [System.Runtime.InteropServices.InAttribute()] short VersionMajor, [System.Runtime.InteropServices.InAttribute()] short VersionMinor, [System.Runtime.InteropServices.InAttribute()] TORDEREL.Interop.ImgXTwain61.ImgXTwain_Countries Country, [System.Runtime.InteropServices.InAttribute()] TORDEREL.Interop.ImgXTwain61.ImgXTwain_Languages Language);
        
        /// <summary>
        /// The window handle is declared as a 32-bit int, so a caller holding an IntPtr must
        /// convert it before the call. The bool comes back as the method's value. A failure HRESULT
        /// does not produce false; it raises an exception instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809369)]
        bool OpenTwain([System.Runtime.InteropServices.InAttribute()] int hWnd);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809370)]
        void CloseTwain();
        
        /// <summary>
        /// hWnd is marked optional with no default value. A C# caller that omits it therefore
        /// passes 0, the default of int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809371)]
        void SelectSource([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] int hWnd);
        
        /// <summary>
        /// DefaultParameterValue gives HideInterface a default of false, and hWnd defaults to 0 as
        /// in SelectSource. A plain Acquire() call therefore sends (false, 0).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809372)]
        void Acquire([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool HideInterface, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] int hWnd);
        
        /// <summary>
        /// Takes a capability enum value as its integer. HasCapability takes the same argument type
        /// under a different DispId and slot, so the two are separate entry points on the
        /// component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809373)]
        bool QuerySupport([System.Runtime.InteropServices.InAttribute()] TORDEREL.Interop.ImgXTwain61.ImgXTwain_Capabilities capID);
        
        /// <summary>
        /// The three ref ints are In/Out. C# requires them to be initialised, and their starting
        /// values are passed in. The component's current, minimum and maximum then overwrite them
        /// after the call returns. For example, variables set to 0, 0, 0 before the call hold the
        /// component's three values afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809374)]
        void GetCapRange([System.Runtime.InteropServices.InAttribute()] TORDEREL.Interop.ImgXTwain61.ImgXTwain_RangeCapabilities capType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int CurrentValue, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int MinValue, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int MaxValue);
        
        /// <summary>
        /// The array is passed by reference and marshaled as a SAFEARRAY, the interop default for
        /// arrays on these interfaces. On return the marshaler builds a new managed array from what
        /// the component hands back. Callers should read resArray after the call rather than keep
        /// the array they passed in, since its length can differ.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809375)]
        int GetResolutionValues([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int[] resArray);
        
        /// <summary>
        /// FeedPage, ClearPage and RewindPage take no arguments and return nothing. Their only
        /// failure signal is a COMException raised from a failure HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809376)]
        void FeedPage();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809377)]
        void ClearPage();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809378)]
        void RewindPage();
        
        /// <summary>
        /// From here on, properties sit after the methods in slot order, unlike the first block.
        /// They cannot be moved up beside the other properties without breaking vtable dispatch.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027107)]
        bool TwainDLLExists { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027107)] get; }
        
        /// <summary>
        /// Read-only int, fetched from the component on every access.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027108)]
        int PendingTransfers { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027108)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027110)]
        bool DeviceOnline { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027110)] get; }
        
        /// <summary>
        /// Read-write, unlike the read-only status properties around it. The setter throws if the
        /// component returns a failure HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027109)]
        bool FeederControl { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027109)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027109)] [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        /// <summary>
        /// Sits between properties because its vtable slot follows FeederControl. Its DispId
        /// matches HasCapability on _ImgXTwain, so late-bound calls through either interface reach
        /// the same member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809385)]
        bool HasCapability([System.Runtime.InteropServices.InAttribute()] TORDEREL.Interop.ImgXTwain61.ImgXTwain_Capabilities capID);
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027115)]
        bool DuplexEnabled { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027115)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027115)] [param: System.Runtime.InteropServices.InAttribute()] set; }
        
        /// <summary>
        /// Read-only enum value. As with PixelType, it may hold an integer that is not a named
        /// member of ImgXTwain_DuplexCapability.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027114)]
        TORDEREL.Interop.ImgXTwain61.ImgXTwain_DuplexCapability DuplexSupport { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027114)] get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027116)]
        bool InterfaceCanBeHidden { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027116)] get; }
        
        /// <summary>
        /// Parameterless. It shares its DispId with RefreshSources on _ImgXTwain.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809397)]
        void RefreshSources();
        
        /// <summary>
        /// Last slot of this interface, so a new member can only be appended after it without
        /// moving any existing slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027126)]
        TORDEREL.Interop.ImgXTwain61.ImgXTwain_FrameSize FrameSize { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027126)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispIdAttribute(1745027126)] [param: System.Runtime.InteropServices.InAttribute()] set; }
    }

    /// <summary>
    /// A methods-only dual view, also bound by slot order because no InterfaceType attribute is
    /// given. It has no properties, so its slots differ from the first interface even though the
    /// DispIds match. Casting the wrapper to this type makes the runtime issue its own
    /// QueryInterface with this GUID, so either view can be reached from the same object.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("1509E650-FE16-44B0-969A-9D38A9F07D8A")]
    public interface _ImgXTwain
    {
        /// <summary>
        /// Same signature and DispId as on the first interface. Here it occupies the first slot,
        /// because no properties precede it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809368)]
        void SetApplicationInformation([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Manufacturer, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductFamily, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string VersionInfo, [System.Runtime.InteropServices.InAttribute()] short VersionMajor, [System.Runtime.InteropServices.InAttribute()] short VersionMinor, [System.Runtime.InteropServices.InAttribute()] TORDEREL.Interop.ImgXTwain61.ImgXTwain_Countries Country, [System.Runtime.InteropServices.InAttribute()] TORDEREL.Interop.ImgXTwain61.ImgXTwain_Languages Language);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809369)]
        bool OpenTwain([System.Runtime.InteropServices.InAttribute()] int hWnd);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809370)]
        void CloseTwain();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809371)]
        void SelectSource([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] int hWnd);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809372)]
        void Acquire([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool HideInterface, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] int hWnd);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809373)]
        bool QuerySupport([System.Runtime.InteropServices.InAttribute()] TORDEREL.Interop.ImgXTwain61.ImgXTwain_Capabilities capID);
        
        /// <summary>
        /// Same In/Out ref behaviour as the first interface's GetCapRange: initialised ints go in,
        /// and the component's values come back after the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809374)]
        void GetCapRange([System.Runtime.InteropServices.InAttribute()] TORDEREL.Interop.ImgXTwain61.ImgXTwain_RangeCapabilities capType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int CurrentValue, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int MinValue, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int MaxValue);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809375)]
        int GetResolutionValues([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int[] resArray);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809376)]
        void FeedPage();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809377)]
        void ClearPage();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809378)]
        void RewindPage();
        
        /// <summary>
        /// Here HasCapability follows RewindPage directly, while in the first interface properties
        /// sit between them. Each interface's slot order stands on its own and must be kept
        /// separately.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809385)]
        bool HasCapability([System.Runtime.InteropServices.InAttribute()] TORDEREL.Interop.ImgXTwain61.ImgXTwain_Capabilities capID);
        
        /// <summary>
        /// Last slot of this interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809397)]
        void RefreshSources();
    }

    /// <summary>
    /// Inherits IEnumerable so the collection can be used in foreach. Its single member redeclares
    /// GetEnumerator with new, so the COM declaration carries the DispId and custom marshaler
    /// instead of the inherited one.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("F473DA9B-F5C1-48CF-BBBC-1CCDA0CFC54A")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _ImgXTwain_Sources : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM id for a collection's new-enumerator member. The
        /// framework's EnumeratorToEnumVariantMarshaler wraps the returned IEnumVARIANT as an
        /// IEnumerator, so each MoveNext fetches the next VARIANT from the component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Outgoing event interface dispatched only through IDispatch. The component reaches each
    /// handler by DispId 1 to 5, so member order here does not affect dispatch, but each DispId
    /// must stay paired with its method.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("3337275B-7A89-412E-8EFE-06CC347BF00A")]
    public interface __ImgXTwain
    {
        /// <summary>
        /// PreserveSig keeps the plain void signature with no HRESULT translation. The image comes
        /// by reference as an In/Out interface pointer, so a handler receives the component's image
        /// object and may assign a different one, which is marshaled back when the handler returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void ImageAcquired([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref ImgX6.ImgX_Image Image);
        
        /// <summary>
        /// Carries no arguments, so a handler learns only that the event fired.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void AcquireCanceled();
        
        /// <summary>
        /// The error number arrives as a 32-bit int and both texts as BSTRs converted to managed
        /// strings. All three are in-only, so changes a handler makes to them never reach the
        /// component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void TwainError([System.Runtime.InteropServices.InAttribute()] int erNum, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string erSource, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Description);
        
        /// <summary>
        /// Carries no arguments and, under PreserveSig, returns nothing to the component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void CanCloseTwain();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void AcquireFinished();
    }

    /// <summary>
    /// Each of the five delegates mirrors one __ImgXTwain method with the same parameter list, so a
    /// call can be passed to subscribers without conversion. ComVisible(false) keeps them out of
    /// any type library exported from this assembly.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void __ImgXTwain_AcquireCanceledEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void __ImgXTwain_AcquireFinishedEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void __ImgXTwain_CanCloseTwainEventHandler();

    /// <summary>
    /// Keeps the ref, In/Out and interface marshaling of ImageAcquired, so a subscriber's handler
    /// must also take Image by ref.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void __ImgXTwain_ImageAcquiredEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref ImgX6.ImgX_Image Image);

    /// <summary>
    /// Mirrors TwainError's int and two BSTR strings in the same order, all in-only.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void __ImgXTwain_TwainErrorEventHandler([System.Runtime.InteropServices.InAttribute()] int erNum, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string erSource, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Description);
}

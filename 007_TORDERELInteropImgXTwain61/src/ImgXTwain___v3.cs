/*
 * Declares the managed view of a COM interface for controlling a scanner through the imaging
 * component, so .NET code can call it through a runtime callable wrapper. Every property accessor
 * and method is an InternalCall stub that forwards to the COM object. Strings cross as BSTRs,
 * object results come back as wrapped interfaces, and ref arguments are copied in before the call
 * and back out after it. With no InterfaceType attribute the interface is treated as dual and
 * bound early through its vtable, so the order in which members are declared is part of the binary
 * contract.
 */
namespace TORDEREL.Interop.ImgXTwain61;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// ComImport means the runtime never supplies an implementation. An instance exists only by casting
/// a COM object whose QueryInterface accepts this GUID; if the object does not recognise it, the
/// cast throws InvalidCastException.
/// </summary>
[ComImport]
[Guid("DDC34130-444C-4DC9-8EBB-C9F1F8B289E6")]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public interface ImgXTwain___v3
{
    /// <summary>
    /// Read-only and has no setter. The returned interface pointer is wrapped in a runtime callable
    /// wrapper for the ImgX type.
    /// </summary>
    [DispId(1745027093)]
    ImgX6.ImgX ImgX
    {
        // The DispId is repeated on each accessor so that the generated get and set methods carry
        // the dispatch id of their property.
        [DispId(1745027093)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
    }

    /// <summary>
    /// In COM interface signatures bool marshals as VARIANT_BOOL by default, so true and false
    /// cross as -1 and 0 rather than as a 32-bit BOOL.
    /// </summary>
    [DispId(1745027092)]
    bool AutoBrightness
    {
        [DispId(1745027092)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(1745027092)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    [DispId(1745027091)]
    bool AutoFeed
    {
        [DispId(1745027091)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(1745027091)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    [DispId(1745027090)]
    int BitDepth
    {
        [DispId(1745027090)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(1745027090)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    [DispId(1745027089)]
    int Brightness
    {
        [DispId(1745027089)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(1745027089)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    [DispId(1745027088)]
    int Contrast
    {
        [DispId(1745027088)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(1745027088)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    /// <summary>
    /// The value is marshalled as a BSTR in both directions. Assigning null passes a null BSTR
    /// rather than an empty string.
    /// </summary>
    [DispId(1745027087)]
    string CurrentSource
    {
        [DispId(1745027087)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(1745027087)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    [DispId(1745027086)]
    bool FeederEnabled
    {
        [DispId(1745027086)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(1745027086)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    /// <summary>
    /// Has no setter, so this value can only be read from the component.
    /// </summary>
    [DispId(1745027085)]
    bool FeederLoaded
    {
        [DispId(1745027085)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
    }

    [DispId(1745027084)]
    int FeederOrder
    {
        [DispId(1745027084)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(1745027084)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    [DispId(1745027083)]
    double Gamma
    {
        [DispId(1745027083)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(1745027083)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    [DispId(1745027082)]
    bool Indicators
    {
        [DispId(1745027082)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(1745027082)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    [DispId(1745027081)]
    int MaxCount
    {
        [DispId(1745027081)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(1745027081)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    /// <summary>
    /// PhysicalHeight and PhysicalWidth are read-only and arrive as plain 32-bit integers. No
    /// conversion is applied on the managed side.
    /// </summary>
    [DispId(1745027080)]
    int PhysicalHeight
    {
        [DispId(1745027080)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
    }

    [DispId(1745027079)]
    int PhysicalWidth
    {
        [DispId(1745027079)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
    }

    [DispId(1745027078)]
    ImgXTwain_PixelTypes PixelType
    {
        [DispId(1745027078)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(1745027078)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    [DispId(1745027077)]
    int Resolution
    {
        [DispId(1745027077)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(1745027077)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    [DispId(1745027076)]
    double Scaling
    {
        [DispId(1745027076)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(1745027076)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    /// <summary>
    /// Each read calls into COM and wraps the returned interface pointer, so a cached reference and
    /// a fresh read may be different wrapper instances.
    /// </summary>
    [DispId(1745027075)]
    ImgXTwain_Sources Sources
    {
        [DispId(1745027075)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }

    [DispId(1745027074)]
    ImgXTwain_Units Units
    {
        [DispId(1745027074)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(1745027074)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    [DispId(1745027073)]
    int XFerCount
    {
        [DispId(1745027073)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(1745027073)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    [DispId(1745027072)]
    int ZoomFactor
    {
        [DispId(1745027072)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(1745027072)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    /// <summary>
    /// The four strings go over as BSTRs and the version numbers as 16-bit shorts. A value outside
    /// the short range will not compile without an explicit cast.
    /// </summary>
    [DispId(1610809368)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetApplicationInformation([In][MarshalAs(UnmanagedType.BStr)] string Manufacturer, [In][MarshalAs(UnmanagedType.BStr)] string ProductFamily, [In][MarshalAs(UnmanagedType.BStr)] string ProductName, [In][MarshalAs(UnmanagedType.BStr)] string VersionInfo, [In] short VersionMajor, [In] short VersionMinor, [In] ImgXTwain_Countries Country, [In] ImgXTwain_Languages Language);

    [DispId(1610809369)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool OpenTwain([In] int hWnd);

    [DispId(1610809370)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void CloseTwain();

    /// <summary>
    /// The hWnd parameter is marked Optional but has no DefaultParameterValue, so what an omitted
    /// argument passes is left to the compiler's handling of COM optional parameters.
    /// </summary>
    [DispId(1610809371)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SelectSource([Optional][In] int hWnd);

    /// <summary>
    /// Omitting HideInterface passes false because of its DefaultParameterValue. The window handle
    /// is optional in the same way as in SelectSource.
    /// </summary>
    [DispId(1610809372)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Acquire([Optional][DefaultParameterValue(false)][In] bool HideInterface, [Optional][In] int hWnd);

    [DispId(1610809373)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool QuerySupport([In] ImgXTwain_Capabilities capID);

    /// <summary>
    /// All three ints are passed by reference and copied back after the call, so the caller must
    /// assign each one first, as C# requires. For example, three variables set to 0 come back
    /// holding whatever current, minimum and maximum the component writes for capType.
    /// </summary>
    [DispId(1610809374)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetCapRange([In] ImgXTwain_RangeCapabilities capType, [In][Out] ref int CurrentValue, [In][Out] ref int MinValue, [In][Out] ref int MaxValue);

    /// <summary>
    /// In a COM interface an array parameter marshals as a SAFEARRAY by default. Because it is
    /// passed by ref, the callee may replace it, leaving the caller's variable pointing at a new
    /// managed array built from the returned SAFEARRAY.
    /// </summary>
    [DispId(1610809375)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetResolutionValues([In][Out] ref int[] resArray);

    [DispId(1610809376)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void FeedPage();

    [DispId(1610809377)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ClearPage();

    [DispId(1610809378)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void RewindPage();

    /// <summary>
    /// These later members carry higher DispIds than the properties above yet occupy later vtable
    /// slots. Slot position follows declaration order, not DispId value.
    /// </summary>
    [DispId(1745027107)]
    bool TwainDLLExists
    {
        [DispId(1745027107)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
    }

    [DispId(1745027108)]
    int PendingTransfers
    {
        [DispId(1745027108)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
    }

    [DispId(1745027110)]
    bool DeviceOnline
    {
        [DispId(1745027110)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
    }

    [DispId(1745027109)]
    bool FeederControl
    {
        [DispId(1745027109)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(1745027109)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    /// <summary>
    /// Has the same parameter and return types as QuerySupport but a separate DispId and slot, so
    /// the two calls reach different native methods.
    /// </summary>
    [DispId(1610809385)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool HasCapability([In] ImgXTwain_Capabilities capID);

    [DispId(1745027115)]
    bool DuplexEnabled
    {
        [DispId(1745027115)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(1745027115)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    /// <summary>
    /// DuplexSupport and InterfaceCanBeHidden are read-only and have no setter.
    /// </summary>
    [DispId(1745027114)]
    ImgXTwain_DuplexCapability DuplexSupport
    {
        [DispId(1745027114)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
    }

    [DispId(1745027116)]
    bool InterfaceCanBeHidden
    {
        [DispId(1745027116)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
    }

    [DispId(1610809397)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void RefreshSources();

    /// <summary>
    /// Occupies the last vtable slot. Any new member must be declared after it, matching its
    /// position in the native interface.
    /// </summary>
    [DispId(1745027126)]
    ImgXTwain_FrameSize FrameSize
    {
        [DispId(1745027126)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [DispId(1745027126)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }
}

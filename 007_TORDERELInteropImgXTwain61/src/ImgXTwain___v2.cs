/*
 * Declares the managed view of a TWAIN scanner component's COM interface, so .NET code can drive
 * the component through a runtime callable wrapper instead of the native API. Each property
 * accessor and method forwards straight to the COM object. Strings cross as BSTRs, object-valued
 * properties come back as interface wrappers, and a failing HRESULT surfaces as a managed
 * exception rather than a return code. The interface pairs OpenTwain with CloseTwain and offers
 * source, setting, acquire and page calls, but the declarations enforce no call order, so any
 * sequencing rule is enforced inside the component. No managed state is kept here; all scanner
 * state lives in the COM object behind the wrapper.
 */
namespace TORDEREL.Interop.ImgXTwain61 {

	/// <summary>
	/// ComImport makes the runtime treat this as an interface implemented by an external COM
	/// object, so the Guid must equal that object's interface identifier exactly; if it differs,
	/// casting the COM object to this interface throws InvalidCastException because QueryInterface
	/// finds no match. With no InterfaceType attribute the interface is treated as dual, so calls
	/// go through vtable slots in declaration order, not through the DispId values; inserting,
	/// removing or reordering members shifts every later slot and invokes the wrong native method.
	/// FHidden only marks the interface as hidden in type library browsers.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.Guid("BDCAAA9F-5867-435B-B315-FCC717DC05B7")]
	public interface ImgXTwain___v2 {
		/// <summary>
		/// The getter hands back a COM interface pointer wrapped in a runtime callable wrapper.
		/// Every managed reference to the same COM object shares one wrapper, so releasing it
		/// explicitly affects all holders.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027093)] ImgX6.ImgX ImgX { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027093)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
		/// <summary>
		/// In a COM interface a bool marshals by default as VARIANT_BOOL, so true crosses as -1 and
		/// false as 0. The same conversion applies to every bool property, parameter and return
		/// value below.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027092)] bool AutoBrightness { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027092)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027092)] [param: System.Runtime.InteropServices.In] set; }
		[System.Runtime.InteropServices.DispId(1745027091)] bool AutoFeed { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027091)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027091)] [param: System.Runtime.InteropServices.In] set; }
		/// <summary>
		/// Setters carry only an [In] value, so nothing is reported back. Whether an out-of-range
		/// value is clamped, ignored or refused is decided inside the component; a refusal reaches
		/// the caller only if the component returns a failure HRESULT, which the setter then
		/// throws.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027090)] int BitDepth { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027090)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027090)] [param: System.Runtime.InteropServices.In] set; }
		[System.Runtime.InteropServices.DispId(1745027089)] int Brightness { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027089)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027089)] [param: System.Runtime.InteropServices.In] set; }
		[System.Runtime.InteropServices.DispId(1745027088)] int Contrast { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027088)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027088)] [param: System.Runtime.InteropServices.In] set; }
		/// <summary>
		/// The string travels as a BSTR in both directions. A null string is passed as a null BSTR,
		/// and how the component handles that is not visible here.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027087)] string CurrentSource { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027087)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027087)] [param: System.Runtime.InteropServices.In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
		[System.Runtime.InteropServices.DispId(1745027086)] bool FeederEnabled { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027086)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027086)] [param: System.Runtime.InteropServices.In] set; }
		/// <summary>
		/// A read-only member takes a single getter slot. Adding a setter here would shift every
		/// later slot in the table.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027085)] bool FeederLoaded { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027085)] get; }
		[System.Runtime.InteropServices.DispId(1745027084)] int FeederOrder { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027084)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027084)] [param: System.Runtime.InteropServices.In] set; }
		/// <summary>
		/// Gamma is the only setting here passed as a double, so fractional values reach the
		/// component unchanged.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027083)] double Gamma { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027083)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027083)] [param: System.Runtime.InteropServices.In] set; }
		[System.Runtime.InteropServices.DispId(1745027082)] bool Indicators { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027082)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027082)] [param: System.Runtime.InteropServices.In] set; }
		[System.Runtime.InteropServices.DispId(1745027081)] int MaxCount { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027081)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027081)] [param: System.Runtime.InteropServices.In] set; }
		/// <summary>
		/// PhysicalHeight and PhysicalWidth are get-only ints, so the managed side can read them
		/// but never assign them.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027080)] int PhysicalHeight { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027080)] get; }
		[System.Runtime.InteropServices.DispId(1745027079)] int PhysicalWidth { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027079)] get; }
		/// <summary>
		/// The enum crosses as its underlying integer, so each member of ImgXTwain_PixelTypes must
		/// keep the number the component expects. Renaming a member is harmless, but renumbering
		/// one changes what is sent.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027078)] ImgXTwain_PixelTypes PixelType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027078)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027078)] [param: System.Runtime.InteropServices.In] set; }
		[System.Runtime.InteropServices.DispId(1745027077)] int Resolution { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027077)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027077)] [param: System.Runtime.InteropServices.In] set; }
		[System.Runtime.InteropServices.DispId(1745027076)] double Scaling { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027076)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027076)] [param: System.Runtime.InteropServices.In] set; }
		/// <summary>
		/// Each read returns a wrapper for whatever object the component hands out; this
		/// declaration does not show whether repeated reads yield the same object.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027075)] ImgXTwain_Sources Sources { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027075)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
		[System.Runtime.InteropServices.DispId(1745027074)] ImgXTwain_Units Units { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027074)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027074)] [param: System.Runtime.InteropServices.In] set; }
		[System.Runtime.InteropServices.DispId(1745027073)] int XFerCount { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027073)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027073)] [param: System.Runtime.InteropServices.In] set; }
		[System.Runtime.InteropServices.DispId(1745027072)] int ZoomFactor { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027072)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027072)] [param: System.Runtime.InteropServices.In] set; }
		/// <summary>
		/// The parameters follow the application identity record defined by TWAIN: manufacturer,
		/// product family, product name, version text, major and minor numbers, country and
		/// language. VersionMajor and VersionMinor are 16-bit shorts, so a checked conversion from
		/// a larger int throws OverflowException above 32767.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809368)] void SetApplicationInformation([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Manufacturer, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductFamily, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductName, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string VersionInfo, [System.Runtime.InteropServices.In] short VersionMajor, [System.Runtime.InteropServices.In] short VersionMinor, [System.Runtime.InteropServices.In] ImgXTwain_Countries Country, [System.Runtime.InteropServices.In] ImgXTwain_Languages Language);
		/// <summary>
		/// The window handle is passed as a 32-bit int. Because the default is not PreserveSig, the
		/// bool is the method's retval, and a failing HRESULT throws instead of returning. A caller
		/// therefore has two failure signals to handle: a false result and an exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809369)] bool OpenTwain([System.Runtime.InteropServices.In] int hWnd);
		/// <summary>
		/// CloseTwain returns nothing, so the only failure signal is an exception raised from a
		/// failing HRESULT.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809370)] void CloseTwain();
		/// <summary>
		/// Optional without DefaultParameterValue on an int makes a C# call that omits the argument
		/// pass default(int), so SelectSource() sends hWnd = 0.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809371)] void SelectSource([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional] int hWnd);
		/// <summary>
		/// Both parameters are optional, so Acquire() sends (false, 0) and Acquire(true) sends
		/// (true, 0). Only HideInterface declares an explicit default; hWnd falls back to
		/// default(int).
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809372)] void Acquire([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(false)] bool HideInterface, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional] int hWnd);
		/// <summary>
		/// Returns the retval as a bool, and a failing HRESULT throws rather than yielding false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809373)] bool QuerySupport([System.Runtime.InteropServices.In] ImgXTwain_Capabilities capID);
		/// <summary>
		/// The three ref parameters are in/out, so C# requires them to be definitely assigned
		/// before the call; the component writes its results back into them. For example, with cur
		/// = 0, min = 0 and max = 0 going in, the three variables hold the values the component
		/// wrote once the call returns.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809374)] void GetCapRange([System.Runtime.InteropServices.In] ImgXTwain_RangeCapabilities capType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int CurrentValue, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int MinValue, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int MaxValue);
		/// <summary>
		/// The array is passed by reference in and out and marshals as a SAFEARRAY by default in a
		/// COM interface, so the component may hand back a different array. Read the variable after
		/// the call rather than keeping the array you passed in. The int return value is a separate
		/// result.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809375)] int GetResolutionValues([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int[] resArray);
		/// <summary>
		/// FeedPage, ClearPage and RewindPage return nothing, so a caller learns of a refused page
		/// operation only through an exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809376)] void FeedPage();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809377)] void ClearPage();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809378)] void RewindPage();
		/// <summary>
		/// TwainDLLExists is get-only and reports whatever the component decides; it has no setter
		/// slot.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027107)] bool TwainDLLExists { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027107)] get; }
		/// <summary>
		/// PendingTransfers and DeviceOnline are get-only values computed inside the component.
		/// Reading them makes a COM call each time rather than returning a cached managed field.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027108)] int PendingTransfers { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027108)] get; }
		[System.Runtime.InteropServices.DispId(1745027110)] bool DeviceOnline { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027110)] get; }
		/// <summary>
		/// Unlike its neighbours, FeederControl has both a getter and a setter, so it takes two
		/// slots, and both accessors share one DispId.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027109)] bool FeederControl { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027109)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027109)] [param: System.Runtime.InteropServices.In] set; }
		/// <summary>
		/// QuerySupport and HasCapability both take the same capability enum and return a bool, but
		/// they sit in separate slots. Nothing shown here describes how their results differ, so
		/// check the component before swapping one for the other.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809385)] bool HasCapability([System.Runtime.InteropServices.In] ImgXTwain_Capabilities capID);
		/// <summary>
		/// DuplexEnabled is writable, while DuplexSupport below is get-only.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027115)] bool DuplexEnabled { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027115)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027115)] [param: System.Runtime.InteropServices.In] set; }
		/// <summary>
		/// The read-only enum crosses as its underlying integer, so its member values must match
		/// the component's numbering.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027114)] ImgXTwain_DuplexCapability DuplexSupport { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027114)] get; }
		/// <summary>
		/// InterfaceCanBeHidden is get-only, so the flag is decided entirely inside the component.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027116)] bool InterfaceCanBeHidden { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027116)] get; }
		/// <summary>
		/// RefreshSources returns nothing. Any change it makes becomes visible only through later
		/// reads of other members.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1610809397)] void RefreshSources();
		/// <summary>
		/// This is the last declared slot. Any member added to this interface must exist at the
		/// matching position in the component's native table, because a call past the end of that
		/// table reaches memory that holds no valid method.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1745027126)] ImgXTwain_FrameSize FrameSize { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027126)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1745027126)] [param: System.Runtime.InteropServices.In] set; }
	}
}

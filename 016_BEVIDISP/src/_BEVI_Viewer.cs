/*
 * Declares the dual, dispatchable interface through which a viewer object is called, either by
 * vtable slot or through IDispatch by the DispIds shown. It has the same members, signatures and
 * DispIds as BEVI_Viewer___v0 under its own GUID, so code holding either interface can make the
 * same calls.
 */
using System.Runtime.InteropServices;

namespace BEVIDISP
{
  /// <summary>
  /// Because the interface is dual, member order must match the COM object's vtable and each DispId
  /// must match its dispatch table; moving or renumbering a member sends calls to the wrong method.
  /// </summary>
  [ComImport]
  [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
  [Guid("77C06146-C523-4F99-A2E2-9259C595208A")]
    public interface _BEVI_Viewer
  {
    [DispId(1610809458)]
    bool CreateRegistryKey([In] int hKey, [In] [MarshalAs(UnmanagedType.BStr)] string KeyName);

    [DispId(1610809459)]
    bool SetRegistryValue([In] int hKey, [In] [MarshalAs(UnmanagedType.BStr)] string KeyName, [In] [MarshalAs(UnmanagedType.BStr)] string ValueName, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object value);

    [DispId(1610809460)]
    BEVIDISPLib.BEVI_ErrorCodes Init();

    /// <summary>
    /// The three flags are passed by reference, so the values the object writes are copied back
    /// into the caller's variables after the call.
    /// </summary>
    [DispId(1610809461)]
    BEVIDISPLib.BEVI_ErrorCodes GetCommandState([In] BEVIDISPLib.BEVI_CommandIDs cmdID, [In] [Out] ref bool bIsEnabled, [In] [Out] ref bool bIsVisible, [In] [Out] ref bool bIsChecked);

    [DispId(1610809462)]
    BEVIDISPLib.BEVI_ErrorCodes SetCommandState([In] BEVIDISPLib.BEVI_CommandIDs cmdID, [In] [Out] ref bool bIsEnabled, [In] [Out] ref bool bIsVisible, [In] [Out] ref bool bIsChecked);

    [DispId(1610809463)]
    BEVIDISPLib.BEVI_ErrorCodes GetFileInfo([In] [MarshalAs(UnmanagedType.BStr)] string sPathName, [In] BEVIDISPLib.BEVI_VIEW_INFO_TYPES vitType, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object vInfo);

    [DispId(1610809464)]
    BEVIDISPLib.BEVI_ErrorCodes GetViewInfo([In] BEVIDISPLib.BEVI_VIEW_INFO_TYPES vitType, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object vInfo);

    [DispId(1610809465)]
    BEVIDISPLib.BEVI_ErrorCodes SetFileType([In] BEVIDISPLib.BEVI_FileTypeIDs fileTypeID);

    [DispId(1610809466)]
    BEVIDISPLib.BEVI_ErrorCodes SetToolbarVisibleByUser([In] BEVIDISPLib.BEVI_ToolbarVisibleIDs toolbarVisibleID);

    [DispId(1610809467)]
    BEVIDISPLib.BEVI_ErrorCodes ShowDocument([In] [MarshalAs(UnmanagedType.BStr)] string sPathName, [In] int lPage, [In] BEVIDISPLib.BEVI_FileLocationIDs fileLocationID, [In] BEVIDISPLib.BEVI_ControlIDs controlID);

    [DispId(1610809468)]
    BEVIDISPLib.BEVI_ErrorCodes ShowFile([In] [MarshalAs(UnmanagedType.BStr)] string sPathName);

    [DispId(1610809469)]
    BEVIDISPLib.BEVI_ErrorCodes Terminate();

    [DispId(1610809589)]
    BEVIDISPLib.BEVI_ErrorCodes DoCommand([In] BEVIDISPLib.BEVI_CommandIDs cmdID);
  }
}

/*
 * Declares the viewer's control surface as a COM interface that .NET code casts a viewer object to
 * and then calls directly. Each call reaches the COM object through the interface identified by
 * the GUID below, with strings passed as BSTRs and object parameters as VARIANTs. Its members and
 * DispIds are the same as those of _BEVI_Viewer; only the GUID and type flags differ.
 */
using System.Runtime.InteropServices;

namespace BEVIDISP
{
  /// <summary>
  /// No InterfaceType attribute is given, so interop treats the interface as dual: the order in
  /// which members are declared fixes their vtable slots and must not be changed.
  /// </summary>
  [ComImport]
  [Guid("759BF6D7-FD3C-47D1-A4B7-3E5894F786A6")]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  public interface BEVI_Viewer___v0
  {
    [DispId(1610809458)]
    bool CreateRegistryKey([In] int hKey, [In] [MarshalAs(UnmanagedType.BStr)] string KeyName);

    [DispId(1610809459)]
    bool SetRegistryValue([In] int hKey, [In] [MarshalAs(UnmanagedType.BStr)] string KeyName, [In] [MarshalAs(UnmanagedType.BStr)] string ValueName, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object value);

    /// <summary>
    /// This method is not marked PreserveSig, so a failing HRESULT is raised as an exception and
    /// the returned BEVI_ErrorCodes is the method's result value.
    /// </summary>
    [DispId(1610809460)]
    BEVIDISPLib.BEVI_ErrorCodes Init();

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

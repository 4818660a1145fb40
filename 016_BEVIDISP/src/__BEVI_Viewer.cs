/*
 * Declares the pure-dispatch interface whose methods the viewer invokes by DispIds 1 to 6 to
 * report events, and each method has a delegate type with the same signature. Parameters passed by
 * reference carry values back to the viewer when the call returns.
 */
using System.Runtime.InteropServices;

namespace BEVIDISP
{
  [ComImport]
  [Guid("A3116927-F9AE-47E2-83E1-ECDF08D4C3C9")]
  [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden)]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface __BEVI_Viewer
  {
    [PreserveSig]
    [DispId(1)]
    void SetPersistProperty([In] int lPropID, [In] [MarshalAs(UnmanagedType.BStr)] string sPropVal, [In] [Out] ref bool bOk);

    [PreserveSig]
    [DispId(2)]
    void GetPersistProperty([In] int lPropID, [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string sPropVal, [In] [Out] ref bool bOk);

    /// <summary>
    /// Setting bCancel or replacing vData here changes the values the viewer gets back after the
    /// call, and vData travels as a VARIANT.
    /// </summary>
    [PreserveSig]
    [DispId(3)]
    void BeforeExecCommand([In] BEVIDISPLib.BEVI_CommandIDs cmdID, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object vData, [In] [Out] ref bool bCancel);

    [PreserveSig]
    [DispId(4)]
    void AfterExecCommand([In] BEVIDISPLib.BEVI_CommandIDs cmdID, [In] [MarshalAs(UnmanagedType.Struct)] object vData, [In] BEVIDISPLib.BEVI_ErrorCodes pVal);

    [PreserveSig]
    [DispId(5)]
    void BeforeUnloadDocument([In] BEVIDISPLib.BEVI_DocumentChangedIDs DocumentChangedID);

    [PreserveSig]
    [DispId(6)]
    void CaptionChanged([In] [MarshalAs(UnmanagedType.BStr)] string sNewCaption);
  }
}

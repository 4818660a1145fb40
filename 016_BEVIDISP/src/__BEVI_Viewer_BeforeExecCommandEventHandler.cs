/*
 * Handler type mirroring BeforeExecCommand; assignments to vData and bCancel reach the caller
 * because both are passed by reference.
 */
using System.Runtime.InteropServices;

namespace BEVIDISP
{
  [ComVisible(false)]
  public delegate void __BEVI_Viewer_BeforeExecCommandEventHandler([In] BEVIDISPLib.BEVI_CommandIDs cmdID, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object vData, [In] [Out] ref bool bCancel);
}

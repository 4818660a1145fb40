/*
 * Handler type mirroring AfterExecCommand, which receives the command, its VARIANT data and the
 * resulting error code.
 */
using System.Runtime.InteropServices;

namespace BEVIDISP
{
  [ComVisible(false)]
  public delegate void __BEVI_Viewer_AfterExecCommandEventHandler([In] BEVIDISPLib.BEVI_CommandIDs cmdID, [In] [MarshalAs(UnmanagedType.Struct)] object vData, [In] BEVIDISPLib.BEVI_ErrorCodes pVal);
}

/*
 * Handler type mirroring SetPersistProperty, where sPropVal is input only and bOk is returned by
 * reference.
 */
using System.Runtime.InteropServices;

namespace BEVIDISP
{
  [ComVisible(false)]
  public delegate void __BEVI_Viewer_SetPersistPropertyEventHandler([In] int lPropID, [In] [MarshalAs(UnmanagedType.BStr)] string sPropVal, [In] [Out] ref bool bOk);
}

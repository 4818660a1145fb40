/*
 * Handler type mirroring GetPersistProperty, where the handler fills sPropVal and bOk, and both
 * are returned by reference.
 */
using System.Runtime.InteropServices;

namespace BEVIDISP
{
  [ComVisible(false)]
  public delegate void __BEVI_Viewer_GetPersistPropertyEventHandler([In] int lPropID, [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string sPropVal, [In] [Out] ref bool bOk);
}

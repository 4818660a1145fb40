/*
 * Handler type mirroring CaptionChanged, where the new caption arrives as a BSTR-marshaled string.
 */
using System.Runtime.InteropServices;

namespace BEVIDISP
{
  [ComVisible(false)]
  public delegate void __BEVI_Viewer_CaptionChangedEventHandler([In] [MarshalAs(UnmanagedType.BStr)] string sNewCaption);
}

/*
 * The coclass interface of the viewer control and its event interface. BEVI_Viewer is what code
 * creates with new: CoClass sends that to BEVI_ViewerClass. __BEVI_Viewer_Event connects the
 * source interface __BEVI_Viewer to the event provider, whose add_/remove_ methods advise the sinks.
 */
using System.Runtime.InteropServices;

namespace BEVIDISP
{
  [ComImport]
  [Guid("77C06146-C523-4F99-A2E2-9259C595208A")]
  [CoClass(typeof(BEVI_ViewerClass))]
  public interface BEVI_Viewer : _BEVI_Viewer, __BEVI_Viewer_Event
  {
  }

  [ComVisible(false)]
  [ComEventInterface(typeof(__BEVI_Viewer), typeof(__BEVI_Viewer_EventProvider))]
  public interface __BEVI_Viewer_Event
  {
  }
}

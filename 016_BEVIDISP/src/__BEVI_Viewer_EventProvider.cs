/*
 * The cleanup that the event provider's Dispose calls: unadvises every sink still connected and
 * releases the connection point.
 */
#pragma warning disable 465

namespace BEVIDISP
{
    sealed internal partial class __BEVI_Viewer_EventProvider
    {
        void Finalize() {
            System.Threading.Monitor.Enter(this);
            try {
                if(m_ConnectionPoint != null) {
                    foreach(__BEVI_Viewer_SinkHelper s in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(s.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}

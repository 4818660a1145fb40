/*
 * An empty public class that can be created with no arguments.
 */
using System.Runtime.InteropServices;

namespace TORDEREL.DMS.Scanning.Resources
{
    /// <summary>
    /// This setting overrides any assembly-wide COM visibility for this class alone.
    /// </summary>
    [ComVisible(false)]
    public class Resource
    {
        public Resource()
        {
        }
    }
}

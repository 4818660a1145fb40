/*
 * Handler type mirroring BeforeUnloadDocument, which receives only the document-change identifier.
 */
using System.Runtime.InteropServices;

namespace BEVIDISP
{
  [ComVisible(false)]
  public delegate void __BEVI_Viewer_BeforeUnloadDocumentEventHandler([In] BEVIDISPLib.BEVI_DocumentChangedIDs DocumentChangedID);
}

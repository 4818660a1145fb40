/*
 * Orders the files of an e-invoice batch by extension, so a pdf comes before its xml. Takes
 * paths (string) or FileInfo objects.
 */
using System;
using System.Collections;
using System.IO;

namespace TORDEREL.IXVORO
{
    public class CompareFileByExtension : IComparer
    {
        public int Compare(object x, object y)
        {
            string a = x is FileInfo ? ((FileInfo)x).FullName : (string)x;
            string b = y is FileInfo ? ((FileInfo)y).FullName : (string)y;
            int ret = String.Compare(Path.GetExtension(a), Path.GetExtension(b), true);
            return ret != 0 ? ret : String.Compare(a, b, true);
        }
    }
}

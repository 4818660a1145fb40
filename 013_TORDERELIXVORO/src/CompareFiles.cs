/*
 * Sort orders for the files of an upload: BatchUploader sorts FileInfo objects, the 018 folder
 * monitor sorts path strings, so both comparers take either. CompareFileByDate puts the oldest file
 * (last write time) first, CompareFileByExtension orders by extension ("pdf" before "xml", so an
 * e-invoice's document goes before its data) and then by name.
 */
using System;
using System.Collections;
using System.IO;

namespace TORDEREL.IXVORO
{
	public class CompareFileByDate : IComparer
	{
		public int Compare(object x, object y)
		{
			FileInfo a = CompareFileByExtension.AsFile(x), b = CompareFileByExtension.AsFile(y);
			int c = a.LastWriteTime.CompareTo(b.LastWriteTime);
			return c != 0 ? c : String.Compare(a.FullName, b.FullName, StringComparison.OrdinalIgnoreCase);
		}
	}

	public class CompareFileByExtension : IComparer
	{
		public int Compare(object x, object y)
		{
			FileInfo a = AsFile(x), b = AsFile(y);
			int c = String.Compare(a.Extension, b.Extension, StringComparison.OrdinalIgnoreCase);
			return c != 0 ? c : String.Compare(a.FullName, b.FullName, StringComparison.OrdinalIgnoreCase);
		}

		internal static FileInfo AsFile(object o)
		{
			return o as FileInfo ?? new FileInfo((string)o);
		}
	}
}

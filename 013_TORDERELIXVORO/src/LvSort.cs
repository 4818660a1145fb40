/*
 * ListView that sorts its rows by the text of column SortColumn in the direction Order; a click on
 * a column header sorts by that column, a second click on it turns the direction. A row whose text
 * equals FixedStringForLastItem always stays last. SortColumn -1 or Order None leaves the rows as
 * they were added.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace TORDEREL.IXVORO
{
	public class LvSort : ListView
	{
		private string fixedStringForLastItem = null;
		private SortOrder order = SortOrder.None;
		private int sortColumn = -1;

		public LvSort()
		{
		}

		public string FixedStringForLastItem
		{
			get { return fixedStringForLastItem; }
			set { fixedStringForLastItem = value; }
		}

		public SortOrder Order
		{
			get { return order; }
			set { order = value; Sortieren(); }
		}

		public int SortColumn
		{
			get { return sortColumn; }
			set { sortColumn = value; Sortieren(); }
		}

		protected override void OnColumnClick(ColumnClickEventArgs e)
		{
			if (e.Column == sortColumn && order == SortOrder.Ascending)
				order = SortOrder.Descending;
			else
				order = SortOrder.Ascending;
			sortColumn = e.Column;
			Sortieren();
			base.OnColumnClick(e);
		}

		private void Sortieren()
		{
			if (sortColumn < 0 || order == SortOrder.None)
			{
				this.ListViewItemSorter = null;
				return;
			}
			this.ListViewItemSorter = new ItemComparer(this);
			this.Sort();
		}

		private class ItemComparer : IComparer
		{
			private LvSort lv;

			public ItemComparer(LvSort lv)
			{
				this.lv = lv;
			}

			public int Compare(object x, object y)
			{
				ListViewItem a = (ListViewItem) x;
				ListViewItem b = (ListViewItem) y;
				if (lv.fixedStringForLastItem != null)
				{
					bool aLast = a.Text == lv.fixedStringForLastItem;
					bool bLast = b.Text == lv.fixedStringForLastItem;
					if (aLast != bLast)
						return aLast ? 1 : -1;
				}
				int erg = String.Compare(Text(a), Text(b), StringComparison.CurrentCultureIgnoreCase);
				return lv.order == SortOrder.Descending ? -erg : erg;
			}

			private string Text(ListViewItem item)
			{
				return lv.sortColumn < item.SubItems.Count ? item.SubItems[lv.sortColumn].Text : "";
			}
		}
	}
}

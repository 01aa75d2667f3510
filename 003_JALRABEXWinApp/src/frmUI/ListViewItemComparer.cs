/*
 * Orders ListViewItem objects by the text of one sub-item column, using string.Compare and
 * negating the result for descending order; the default constructor sorts column 0 ascending.
 */
using System.Collections;
using System.Windows.Forms;

namespace JALRABEX.WinApp.frmUI
{
	/// <summary>
	/// Compares list view items by the text of one column.
	/// </summary>
	internal class ListViewItemComparer : IComparer
	{
		private int col;
		private SortOrder order;

		public ListViewItemComparer()
		{
			col = 0;
			order = SortOrder.Ascending;
		}

		public ListViewItemComparer(int column, SortOrder order)
		{
			col = column;
			this.order = order;
		}

		public int Compare(object x, object y)
		{
			// Both arguments must be ListViewItem objects with at least col + 1 sub-items, or the
			// cast or indexer throws.
			int result = string.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
			if (order == SortOrder.Descending)
				result *= -1;
			return result;
		}
	}
}

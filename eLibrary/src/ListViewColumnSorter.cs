/*
 * An IComparer for ListView sorting: callers set SortColumn and Order, and Compare compares the
 * text of that subitem in two rows without regard to case.
 */
using System.Collections;
using System.Windows.Forms;

namespace eLibrary
{
    /// <summary>
    /// Orders list view rows by the text of one column, ignoring case.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        private int _SortColumn = 0;
        private SortOrder _Order = SortOrder.Ascending;
        private CaseInsensitiveComparer comparer = new CaseInsensitiveComparer();

        public int SortColumn
        {
            get { return _SortColumn; }
            set { _SortColumn = value; }
        }

        public SortOrder Order
        {
            get { return _Order; }
            set { _Order = value; }
        }

        public int Compare(object x, object y)
        {
            // Both arguments must be ListViewItems with a subitem at SortColumn, else the cast or
            // the index throws.
            int result = comparer.Compare(((ListViewItem)x).SubItems[_SortColumn].Text, ((ListViewItem)y).SubItems[_SortColumn].Text);
            if (_Order == SortOrder.Ascending)
                return result;
            if (_Order == SortOrder.Descending)
                return -result;
            // SortOrder.None treats all rows as equal.
            return 0;
        }
    }
}

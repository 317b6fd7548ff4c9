/*
 * Orders ListView rows by the text of one column, acting as an IComparer. Compare reads the
 * SortColumn and Order values set by the caller, so both should be updated before a sort is
 * started.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Bririmex.RFID.Console.Helpers
{
    /// <summary>
    /// Custom ListViewItemComparer for sorting columns
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        private Int32 ColumnToSort;
        private SortOrder OrderOfSort;
        /// <summary>
        /// Comparing the strings case-insensitively orders values as text rather than numbers: "10"
        /// sorts before "9" in ascending order.
        /// </summary>
        private CaseInsensitiveComparer ObjectCompare;

        /// <summary>
        /// Class constructor
        /// </summary>
        public ListViewColumnSorter()
        {
            ColumnToSort = 0;
            OrderOfSort = SortOrder.None;
            ObjectCompare = new CaseInsensitiveComparer();
        }

        /// <summary>
        /// Compare method
        /// </summary>
        /// <param name="x">First object</param>
        /// <param name="y">Second object</param>
        /// <returns>The result of the comparison</returns>
        public Int32 Compare(object x, object y)
        {
            Int32 compareResult;
            ListViewItem itemX = (ListViewItem)x;
            ListViewItem itemY = (ListViewItem)y;

            // Each item must have a sub-item at ColumnToSort, or the SubItems indexer throws. Both
            // arguments must be ListViewItem, or the casts above throw InvalidCastException.
            compareResult = ObjectCompare.Compare(itemX.SubItems[ColumnToSort].Text, itemY.SubItems[ColumnToSort].Text);

            if (OrderOfSort == SortOrder.Ascending)
            {
                return compareResult;
            }
            else if (OrderOfSort == SortOrder.Descending)
            {
                return (-compareResult);
            }
            else
            {
                // With SortOrder.None every pair compares equal, so no column ordering is applied.
                return 0;
            }
        }

        /// <summary>
        /// Gets or sets the number of the column to which to apply the sorting operation (Defaults to '0').
        /// </summary>
        public Int32 SortColumn
        {
            get { return ColumnToSort; }
            set { ColumnToSort = value; }
        }

        /// <summary>
        /// Gets or sets the order of sorting to apply (for example, 'Ascending' or 'Descending').
        /// </summary>
        public SortOrder Order
        {
            get { return OrderOfSort; }
            set { OrderOfSort = value; }
        }
    }
}

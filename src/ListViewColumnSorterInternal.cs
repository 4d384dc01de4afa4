/*
 * Orders ListView rows by the text of one sub-item column: numerically when both cells parse as
 * integers, otherwise as case-insensitive ordinal text, with Descending negating the result.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace HEICConverterWizard
{
    public class ListViewColumnSorterInternal : IComparer
    {
        public int SortColumn { get; set; }
        public SortOrder Order { get; set; } = SortOrder.Ascending;

        public int Compare(object x, object y)
        {
            string textX = ((ListViewItem)x).SubItems[SortColumn].Text;
            string textY = ((ListViewItem)y).SubItems[SortColumn].Text;
            // Example: "9" against "10" compares 9 with 10, so 9 sorts first, but "9" against
            // "abc" falls back to text comparison.
            int result = int.TryParse(textX, out int numberX) && int.TryParse(textY, out int numberY)
                ? numberX.CompareTo(numberY)
                : string.Compare(textX, textY, StringComparison.OrdinalIgnoreCase);
            return Order == SortOrder.Descending ? -result : result;
        }
    }
}

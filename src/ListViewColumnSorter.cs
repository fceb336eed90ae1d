using System;
using System.Collections;
using System.Windows.Forms;

namespace NHL_7.CSharp {
    /// <summary>
    /// Orders a ListView's items by the text of subitem col. An int[] in lvw.Tag holds one stored
    /// direction per column: 0 sorts ascending and stores 1, 1 sorts descending and stores 0. With no
    /// Tag the sort is ascending.
    /// </summary>
    public class ListViewColumnSorter : IComparer {
        int colSort;
        int order = 1;

        public ListViewColumnSorter(ListView lvw, int col) {
            colSort = col;
            if (lvw.Tag != null) {
                int[] colAsc = (int[])lvw.Tag;
                bool asc = colAsc[col] == 0;
                order = asc ? 1 : -1;
                colAsc[col] = asc ? 1 : 0;
            }
        }

        public int Compare(object x, object y) {
            return order * String.Compare(((ListViewItem)x).SubItems[colSort].Text, ((ListViewItem)y).SubItems[colSort].Text);
        }
    }
}

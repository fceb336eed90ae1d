/*
 * Selects the rows whose text in one column contains a search string, or whose number falls in a
 * range, and writes a match flag for each row into a spare subitem before sorting once by that
 * flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NHL_7.CSharp {
    public class ListViewSearch : IComparer {
        /// <summary>
        /// Column that Compare reads.
        /// </summary>
        int colSearch;

        public ListViewSearch(ListView lvw, int col, string key, bool isSearchStr, int min, int max) {
            colSearch = col;
            if (isSearchStr) {
                foreach (ListViewItem i in lvw.Items) {
                    string word = i.SubItems[col].Text.ToLower().Trim();

                    if (word.Contains(key.ToLower().Trim()))
                    {
                        // Index Columns.Count is a subitem past the visible columns, so each item
                        // needs one; "0" marks a match.
                        i.SubItems[lvw.Columns.Count].Text = "0";
                        i.Selected = true;
                    }
                    else
                    {
                        i.SubItems[lvw.Columns.Count].Text = "1"; // aktuálně není označen
                        i.Selected = false;
                    }
                }
            }
            else {
                foreach (ListViewItem it in lvw.Items) {
                    int val = 0;
                    // Unparsable text leaves val at 0, so such rows match when min <= 0 <= max.
                    int.TryParse(it.SubItems[col].Text, out val); // ruční parsování
                    if (min <= val && val <= max) {
                        it.SubItems[lvw.Columns.Count].Text = "0";
                        it.Selected = true;
                    }
                    else {
                        it.SubItems[lvw.Columns.Count].Text = "1"; // není označen
                        it.Selected = false;
                    }
                }
            }

            if (lvw.Tag != null) {
                // Tag must hold an int array longer than the column count.
                int[] colAsc = (int[])lvw.Tag;
                colAsc[lvw.Columns.Count] = 0;
            }
            // Assigning the sorter sorts the items at once; clearing it stops later automatic
            // sorting.
            lvw.ListViewItemSorter = new ListViewColumnSorter(lvw, lvw.Columns.Count);  
            lvw.ListViewItemSorter = null;
        }

        public int Compare(object x, object y) {
            // Passing y before x gives descending order.
            return String.Compare(((ListViewItem)y).SubItems[colSearch].Text, ((ListViewItem)x).SubItems[colSearch].Text);
        }
    }
}
